/*
 * Provides the warning for a link code that is not correct, with a retry prompt in twelve
 * languages. Each getter returns a literal, and getNotificationType always answers warning. No
 * field exists, so any instance gives identical results.
 */
using UnityEngine;

public class WrongLinkCodeNotificationAdapter : BaseNotificationAdapter
{
    /// <summary>
    /// No input needed, since the wrong code itself is not echoed back.
    /// </summary>
    public WrongLinkCodeNotificationAdapter()
    {

    }

    protected override string getEnglishText()
    {
        return "Oops! This link code is not correct. Please try again.";
    }

    protected override string getSpanishText()
    {
        return "¡Ups! Este código de enlace no es correcto. Intenta de nuevo.";
    }

    protected override string getRussianText()
    {
        return "Ой! Неправильный код. Попробуйте снова.";
    }

    protected override string getItalianText()
    {
        return "Oops! Questo codice del link non è corretto. Si prega di riprovare.";
    }

    protected override string getChineseSimpleText()
    {
        return "哎呀！此链接代码不正确。请再试一次。";
    }

    protected override string getChineseTradText()
    {
        return "哎呀！此鏈接代碼不正確。請再試一次。";
    }

    protected override string getJapaneseText()
    {
        return "このリンクコードは正しくありません。もう一度お試しください。";
    }

    protected override string getGermanText()
    {
        // The German literal ends with a space, which stays in the message.
        return "Oops! Dieser Link-Code ist nicht korrekt. Bitte versuche es erneut. ";
    }

    protected override string getFrenchText()
    {
        return "Oups ! Ce code de lien n'est pas correct. Veuillez réessayer.";
    }

    protected override string getVietNamText()
    {
        return "Rất tiếc! Mã link này không chính xác. Vui lòng thử lại.";
    }

    protected override string getDutchText()
    {
        return "oeps! Deze linkcode is niet correct. Probeer het opnieuw.";
    }

    protected override string getTurkishText()
    {
        return "Hata! Bağlantı kodu doğru değil. Lütfen tekrar dene.";
    }

    /// <summary>
    /// Warning for every language.
    /// </summary>
    public override NotifyController.NotifyType getNotificationType()
    {
        return NotifyController.NotifyType.warning;
    }
}
