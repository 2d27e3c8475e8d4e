/// <summary>
/// Provides the description note for the market stall dialog's getNote, one fixed sentence per
/// language override. The dialog creates a new instance for each request and reads the text through
/// the inherited getText, so nothing is kept between calls.
/// </summary>
public class NoteMarketStallInfo : BaseLanguageAdapter
{
    protected override string getSpanishText()
    {
        return "El Mercado produce oro. Mejora el Mercado para aumentar su tasa de producción";
    }

    protected override string getRussianText()
    {
        return "Рыночная палатка приносит золото. Повышая уровень Рыночной палатки, вы сможете увеличить её прибыльность.";
    }

    protected override string getEnglishText()
    {
        // No override reads a building, so the note stays the same at every level, unlike the
        // stall title, which formats the level in.
        return "Marketplace produces gold. Upgrade the Marketplace to increase its production rate";
    }

    protected override string getItalianText()
    {
        return "La Bancarella produce oro. Fai aumentare di livello la Bancarella per aumentarne la produzione.";
    }

    protected override string getChineseSimpleText()
    {
        return "市场生产金。 升级市场以提高生产率";
    }

    protected override string getChineseTradText()
    {
        return "市場生產金。升級市場以提高生產率";
    }

    protected override string getJapaneseText()
    {
        return "屋台からはゴールドが生み出されます。これをアップグレードすると、ゴールドの生産能力が向上します。";
    }

    protected override string getGermanText()
    {
        return "Der Marktplatz produziert Gold. Verbessere den Marktplatz, um seine Produktionsrate zu erhöhen. ";
    }

    protected override string getFrenchText()
    {
        return "Le Marché produit de l'or. Améliorez le Marché pour accroître son taux de production";
    }

    protected override string getVietNamText()
    {
        return "Gian hàng sản xuất vàng.Nâng cấp gian hàng để tăng tỉ lệ sản xuất ";
    }

    protected override string getDutchText()
    {
        return "Marktkraam produceert goud. Upgrade de Marktkraam om de productiesnelheid te verhogen";
    }

    protected override string getTurkishText()
    {
        return "Pazar Tezgâhı altın üretir. Üretim miktarını arttırmak için Tezgâhı geliştir";
    }
}
