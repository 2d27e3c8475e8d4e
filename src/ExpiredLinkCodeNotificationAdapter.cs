/*
 * Produces the warning for a link code that has expired. It tells the player, in each supported
 * language, to get a code again from the original device. All twelve language getters return
 * literals, and the notification type is fixed at warning. No state is stored, so output depends
 * only on which getter is called.
 */
using UnityEngine;

public class ExpiredLinkCodeNotificationAdapter : BaseNotificationAdapter
{
    /// <summary>
    /// No setup is needed because the expiry message does not include the code or the device.
    /// </summary>
    public ExpiredLinkCodeNotificationAdapter()
    {

    }

    protected override string getEnglishText()
    {
        return "Oops! This link code is expired. Please get back from the orginal device.";
    }

    protected override string getSpanishText()
    {
        return "¡Ups! Este código de enlace ha caducado. Por favor ingresa de nuevo del dispositivo original.";
    }

    protected override string getRussianText()
    {
        return "Ой! Время действия данного кода вышло. Пожалуйста зайдите с первоначального устройства.";
    }

    protected override string getItalianText()
    {
        return "Oops! Il codice di questo link è scaduto. Si prega di ritornare al dispositivo originale.";
    }

    protected override string getChineseSimpleText()
    {
        return "哎呀！此链接代码已过期。请从原始设备回来";
    }

    protected override string getChineseTradText()
    {
        return "哎呀！此鏈接代碼已過期。請從原始設備回來";
    }

    protected override string getJapaneseText()
    {
        return "このリンクコードは期限切れです。元のデバイスから挑戦してください。";
    }

    protected override string getGermanText()
    {
        // The German literal has a trailing space, and that space stays in the returned message.
        return "Oops! Dieser Link-Code ist abgelaufen. Bitte versuche es erneut mit dem ursprünglichen Gerät. ";
    }

    protected override string getFrenchText()
    {
        return "Oups ! Ce code de lien est expiré. Veuillez revenir de l'appareil d'origine.";
    }

    protected override string getVietNamText()
    {
        return "Rất tiếc! Mã link này đã hết hạn. Vui lòng lấy lại từ thiết bị gốc";
    }

    protected override string getDutchText()
    {
        return "oeps! Deze linkcode is verlopen. Kom alsjeblieft terug van het originele apparaat.";
    }

    protected override string getTurkishText()
    {
        return "Hata! Bu bağlantı kodunun süresi dolmuş. Lütfen ilk cihazına geçip kodu tekrar al.";
    }

    /// <summary>
    /// Warning in every case, whichever language text is shown.
    /// </summary>
    public override NotifyController.NotifyType getNotificationType()
    {
        return NotifyController.NotifyType.warning;
    }
}
