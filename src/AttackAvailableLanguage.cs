/// <summary>
/// Holds the "attack available" label in twelve languages. Each override returns one fixed string,
/// and callers read such adapters through getText.
/// </summary>
public class AttackAvailableLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Attack available : ";
    }

    protected override string getSpanishText()
    {
        return "Ataque disponible: ";
    }

    protected override string getRussianText()
    {
        return "Доступные атаки: ";
    }

    protected override string getItalianText()
    {
        return "Attacco disponibile: ";
    }

    protected override string getChineseSimpleText()
    {
        return "攻击可用：";
    }

    protected override string getChineseTradText()
    {
        return "攻擊可用：";
    }

    protected override string getJapaneseText()
    {
        return "攻撃可能： ";
    }

    protected override string getGermanText()
    {
        return "Angriff verfügbar:";
    }

    protected override string getFrenchText()
    {
        return "Attaque disponible : ";
    }

    /// <summary>
    /// Unlike most entries this one has no colon, and the German, Dutch and Turkish strings end
    /// without a space, so text added right after the label is spaced differently in each language.
    /// </summary>
    protected override string getVietNamText()
    {
        return "Lượt tấn công";
    }

    protected override string getDutchText()
    {
        return "Aanval beschikbaar:";
    }

    protected override string getTurkishText()
    {
        return "Mevcut saldırı:";
    }
}
