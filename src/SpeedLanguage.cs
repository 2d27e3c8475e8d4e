/// <summary>
/// Holds the "Speed" label. Each of its twelve BaseLanguageAdapter overrides returns one fixed word
/// for its language, and both Chinese variants return the same text.
/// </summary>
public class SpeedLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Speed";
    }
    protected override string getSpanishText()
    {
        return "Velocidad";
    }
    protected override string getRussianText()
    {
        return "Скорость";
    }
    protected override string getItalianText()
    {
        return "Velocità";
    }
    protected override string getChineseSimpleText()
    {
        return "速度";
    }
    protected override string getChineseTradText()
    {
        return "速度";
    }
    protected override string getJapaneseText()
    {
        return "スピード";
    }
    protected override string getGermanText()
    {
        return "Schnelligkeit";
    }
    protected override string getFrenchText()
    {
        return "Vitesse";
    }
    protected override string getVietNamText()
    {
        return "Tốc độ";
    }
    protected override string getDutchText()
    {
        return "Snelheid";
    }
    protected override string getTurkishText()
    {
        return "Hızlandır";
    }
}
