/// <summary>
/// Holds the localized name of a physical melee attack, one fixed string per language override.
/// Like the other label classes it keeps no state, so callers build an instance and read the text
/// through the inherited getText, as the cannon tower dialog does with the ranged counterpart.
/// </summary>
public class PhysicMeleeATKInfo : BaseLanguageAdapter
{
    protected override string getSpanishText()
    {
        return "Ataque físico en enjambre";
    }

    protected override string getRussianText()
    {
        return "Ближняя физическая атака";
    }

    protected override string getEnglishText()
    {
        return "Physical Melee Attack";
    }

    protected override string getItalianText()
    {
        return "Raggio D'Attacco Fisico";
    }

    protected override string getChineseSimpleText()
    {
        return "物理远程攻击";
    }

    protected override string getChineseTradText()
    {
        return "物理遠程攻擊";
    }

    protected override string getJapaneseText()
    {
        return "打撃範囲攻撃";
    }

    protected override string getGermanText()
    {
        return "Physischer Fernangriff";
    }

    protected override string getFrenchText()
    {
        return "Attaque Physique à Distance";
    }

    protected override string getVietNamText()
    {
        return "Tấn công vật lí cận chiến";
    }

    protected override string getDutchText()
    {
        return "Fysieke melee-aanval";
    }

    protected override string getTurkishText()
    {
        return "Yakın Fiziksel Hasar";
    }
}
