/// <summary>
/// Holds the localized name of a physical ranged attack, one fixed string per language override.
/// The cannon tower dialog shows it on the left of its first info line by creating an instance and
/// calling the inherited getText, so the overrides are not called directly.
/// </summary>
public class PhysicRangedATKInfo : BaseLanguageAdapter
{
    protected override string getSpanishText()
    {
        return "Rango de ataque físico";
    }

    protected override string getRussianText()
    {
        return "Дальняя физическая атака";
    }

    protected override string getEnglishText()
    {
        return "Physical Ranged Attack";
    }

    protected override string getItalianText()
    {
        return "Raggio D'Attacco Fisico";
    }

    protected override string getChineseSimpleText()
    {
        return "范围攻击";
    }

    protected override string getChineseTradText()
    {
        return "範圍攻擊";
    }

    protected override string getJapaneseText()
    {
        return "打撃範囲攻撃";
    }

    protected override string getGermanText()
    {
        return "Physischer Fernangriff ";
    }

    protected override string getFrenchText()
    {
        return "Attaque Physique à Distance";
    }

    protected override string getVietNamText()
    {
        return "Tấn công vật lí tầm xa";
    }

    protected override string getDutchText()
    {
        return "Fysieke afstandsaanval";
    }

    protected override string getTurkishText()
    {
        return "Menzilli Fiziksel Hasar";
    }
}
