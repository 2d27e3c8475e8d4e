/*
 * Supplies a one-line description of the elite temple in twelve languages, with one fixed literal
 * per override and no stored state. Callers read it through the inherited getText.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class NoteEliteTempleInfo : BaseLanguageAdapter
{
    /// <summary>
    /// Spanish comes before English here, unlike in the sibling language classes. Declaration order
    /// has no effect on which override is returned.
    /// </summary>
    protected override string getSpanishText()
    {
        return "¡El Templo Élite es el lugar para invocar Unidades Élite, los mejores soldados!";
    }

    protected override string getRussianText()
    {
        return "Элитный храм — место призыва элитных войск, величайших воинов!";
    }

    protected override string getEnglishText()
    {
        // The texts for every language describe the same building.
        return "Elite Temple is the place to summon Elite Units, the greatest soldiers!";
    }

    protected override string getItalianText()
    {
        return "Il Tempio d'Élite è il luogo dove evocare le Unità d'Élite, i più grandi soldati!";
    }

    /// <summary>
    /// Simplified and Traditional Chinese are separate literals and must be kept in step.
    /// </summary>
    protected override string getChineseSimpleText()
    {
        return "精英神殿是召唤精英部队——最强战士的地方！";
    }

    protected override string getChineseTradText()
    {
        return "精英神殿是召喚精英部隊——最強戰士的地方！";
    }

    protected override string getJapaneseText()
    {
        return "エリート神殿は最強の兵士、エリートユニットを召喚する場所です！";
    }

    protected override string getGermanText()
    {
        return "Der Elite-Tempel ist der Ort, an dem Du Elite-Einheiten beschwörst, die größten Soldaten!";
    }

    protected override string getFrenchText()
    {
        return "Le Temple d'élite est le lieu où invoquer les Unités d'élite, les plus grands soldats !";
    }

    /// <summary>
    /// Non-ASCII characters in these literals rely on the source file encoding preserving them.
    /// </summary>
    protected override string getVietNamText()
    {
        return "Ngôi đền Tinh Binh là nơi triệu hồi những chiến binh thiện chiến nhất!";
    }

    protected override string getDutchText()
    {
        return "De Elitetempel is de plek om Elite-eenheden op te roepen, de grootste soldaten!";
    }

    protected override string getTurkishText()
    {
        return "Elit Tapınak, en büyük askerler olan Elit Birlikleri çağırma yeridir!";
    }
}
