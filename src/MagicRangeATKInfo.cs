/// <summary>
/// Holds the localized name of a magical ranged attack, one fixed string per language override. It
/// keeps no state, so a caller can build a new instance and call the inherited getText whenever it
/// needs the text, the way the dialog adapters use the sibling physical attack labels.
/// </summary>
public class MagicRangeATKInfo : BaseLanguageAdapter
{
    protected override string getSpanishText()
    {
        return "Rango de ataque mágico";
    }

    protected override string getRussianText()
    {
        return "Дальняя магическая атака";
    }

    protected override string getEnglishText()
    {
        return "Magic Range Attack";
    }

    protected override string getItalianText()
    {
        return "Raggio D'Attacco Magico";
    }

    protected override string getChineseSimpleText()
    {
        return "魔法攻击";
    }

    protected override string getChineseTradText()
    {
        return "魔法攻擊";
    }

    protected override string getJapaneseText()
    {
        return "魔法範囲攻撃";
    }

    protected override string getGermanText()
    {
        return "Magischer Fernangriff";
    }

    protected override string getFrenchText()
    {
        return "Attaque Magique à Distance";
    }

    protected override string getVietNamText()
    {
        return "Tấn công phép tầm xa";
    }

    protected override string getDutchText()
    {
        return "Afstand magische aanval";
    }

    protected override string getTurkishText()
    {
        return "Menzilli Büyü Hasarı";
    }
}
