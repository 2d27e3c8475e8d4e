/// <summary>
/// Provides the description note for the observatory dialog's getNote, one fixed sentence per
/// language override. The dialog builds a new instance on each request and reads the text through
/// the inherited getText, so no state is shared.
/// </summary>
public class NoteObservatoryInfo : BaseLanguageAdapter
{
    protected override string getSpanishText()
    {
        return "Mejora el Observatorio para explorar nuevas regiones en el Mapa Mundial";
    }

    protected override string getRussianText()
    {
        return "Повышая уровень Обсерватории, вы сможете исследовать новые регионы на карте мира.";
    }

    protected override string getEnglishText()
    {
        // Carries no number itself; in the dialog it sits beside a first line that counts three
        // regions per building level.
        return "Upgrade Observatory to explore new regions in World Map";
    }

    protected override string getItalianText()
    {
        return "Fai aumentare di livello l'Osservatorio per esplorare nuove regioni nella Mappa del Mondo.";
    }

    protected override string getChineseSimpleText()
    {
        return "升级观景台，探索世界地图新区域";
    }

    protected override string getChineseTradText()
    {
        return "升級觀景台，探索世界地圖新區域";
    }

    protected override string getJapaneseText()
    {
        return "ワールドマップ上で探検できる地域の数が決まります。";
    }

    protected override string getGermanText()
    {
        return "Verbessere das Observatorium, um neue Regionen auf der Weltkarte zu erkunden. ";
    }

    protected override string getFrenchText()
    {
        return "Amliorez l'Observatoire pour explorer de nouvelles régions sur la Carte du Monde";
    }

    protected override string getVietNamText()
    {
        return "Nâng cấp đài quan sát đẻ khám phá các vùng mây mới trong bản đồ thế giới ";
    }

    protected override string getDutchText()
    {
        return "Upgrade observatorium om nieuwe regio's te verkennen op de wereldkaart";
    }

    protected override string getTurkishText()
    {
        return "Rasathaneyi geliştirerek Dünya Haritasında yeni yerler keşfet";
    }
}
