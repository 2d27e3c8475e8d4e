/*
 * Supplies the body text of the remove-ads dialog, which RemoveAdsDialog.setData writes into
 * des_text through getText. Each override returns one fixed literal for one language. No state is
 * kept, so creating a fresh instance per call, as the dialog does, costs nothing beyond the
 * allocation.
 */
using UnityEngine;

public class DesRemoveAdsLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        // Changing this message means editing all twelve overrides in this class, since each
        // language is its own literal.
        return "To remove end battle Ads, please purchase any IAP packages.";
    }
    protected override string getSpanishText()
    {
        return "Para eliminar los anuncios de final de batalla, adquiera cualquier paquete IAP.";
    }
    protected override string getRussianText()
    {
        return "Чтобы удалить объявления о конце боя, пожалуйста, приобретите все пакеты IAP.";
    }
    protected override string getItalianText()
    {
        return "Per rimuovere gli annunci Battaglia finale, acquistare qualsiasi pacchetto IAP.";
    }
    /// <summary>
    /// Simplified and Traditional Chinese are separate overrides, so both must be edited when the
    /// message changes.
    /// </summary>
    protected override string getChineseSimpleText()
    {
        return "要移除结束广告，请购买任何IAP套餐。";
    }
    protected override string getChineseTradText()
    {
        return "要移除結束廣告，請購買任何IAP套餐。";
    }
    protected override string getJapaneseText()
    {
        return "エンドバット広告を削除するには、IAPパッケージを購入してください。";
    }
    protected override string getGermanText()
    {
        return "Anzeigen entfernen";
    }
    protected override string getFrenchText()
    {
        return "Um End-Battle-Anzeigen zu entfernen, kaufe bitte alle IAP-Pakete.";
    }
    protected override string getVietNamText()
    {
        return "Để xóa quảng cáo khi kết thúc trận đấu, vui lòng mua bất kỳ gói IAP nào.";
    }
    protected override string getDutchText()
    {
        return "Als u advertenties met eindbattle wilt verwijderen, moet u eventuele IAP-pakketten aanschaffen.";
    }
    protected override string getTurkishText()
    {
        return "Son savaş Reklamlarını kaldırmak için lütfen IAP paketlerini satın alın.";
    }
}
