/*
 * Provides the "Experience gained" label in twelve languages as fixed strings, one per override.
 * The academy upgrade adapter shows it in its first info slot, next to the XP value from
 * getInfoUpgrade3.
 */
using UnityEngine;

public class NoteInfoEXP : BaseLanguageAdapter
{
    /// <summary>
    /// These overrides are written in a different order from the other language files, but the
    /// order of overrides has no effect.
    /// </summary>
    protected override string getSpanishText()
    {
        return "Experiencia obtenida";
    }
    protected override string getRussianText()
    {
        return "Полученный опыт";
    }
    protected override string getEnglishText()
    {
        return "Experience gained";
    }
    protected override string getItalianText()
    {
        return "Esperienza Acquisita";
    }
    protected override string getChineseSimpleText()
    {
        return "获得经验";
    }
    protected override string getChineseTradText()
    {
        return "獲得經驗";
    }
    protected override string getJapaneseText()
    {
        return "経験値";
    }
    protected override string getGermanText()
    {
        return "Gewonnene Erfahrung";
    }
    protected override string getFrenchText()
    {
        return "Expérience gagnée";
    }
    protected override string getVietNamText()
    {
        return "Kinh nghiệm nhận được";
    }
    protected override string getDutchText()
    {
        return "Ervaring opgedaan";
    }
    protected override string getTurkishText()
    {
        return "Kazanılacak deneyim";
    }
}
