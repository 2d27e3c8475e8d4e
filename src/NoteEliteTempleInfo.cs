using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Description text for the elite temple info, one string per supported language.
/// </summary>
public class NoteEliteTempleInfo : BaseLanguageAdapter
{
    protected override string getSpanishText()
    {
        return "Academia mejora las habilidades de batalla de tus tropas";
    }

    protected override string getRussianText()
    {
        return "Академия улучшает боеспособность ваших войск";
    }

    protected override string getEnglishText()
    {
        // The English, Vietnamese and other language texts do not describe the same building.
        return "Elite Temple is the place to summon Elite Units, the greatest soldiers!";
    }

    protected override string getItalianText()
    {
        return "L'Accademia aumenta le abilità in battaglia delle tue truppe.";
    }

    protected override string getChineseSimpleText()
    {
        return "学院升级你的部队的战斗能力。";
    }

    protected override string getChineseTradText()
    {
        return "學院升級你的部隊的戰鬥能力。";
    }

    protected override string getJapaneseText()
    {
        return "アカデミーでは、部隊の戦闘能力が上昇します。";
    }

    protected override string getGermanText()
    {
        return "Die Akademie verbessert die Kampffähigkeit Deiner Truppen.";
    }

    protected override string getFrenchText()
    {
        return "L'Académie améliore la capacité de combat de vos troupes.";
    }

    protected override string getVietNamText()
    {
        return "Ngôi đền Tinh Binh là nơi triệu hồi những chiến binh thiện chiến nhất!";
    }

    protected override string getDutchText()
    {
        return "Academie upgrade de gevechtsvermogen van jouw troepen";
    }

    protected override string getTurkishText()
    {
        return "Akademi askerlerinin savaş yeteneklerini geliştirir.";
    }
}
