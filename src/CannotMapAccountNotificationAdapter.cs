/*
 * Supplies the warning shown when an account is not linked. Each language override returns one
 * fixed literal of the same retry message, and getNotificationType marks the message as a warning.
 * The instance holds no state, so one object can serve any number of displays.
 */
using UnityEngine;

public class CannotMapAccountNotificationAdapter : BaseNotificationAdapter
{
    /// <summary>
    /// Takes no input and sets nothing up, because every message below is a string literal.
    /// </summary>
    public CannotMapAccountNotificationAdapter()
    {

    }

    protected override string getEnglishText()
    {
        return "Oops! This account is not linked. Please try again.";
    }

    protected override string getSpanishText()
    {
        return "¡Ups! Esta cuenta no está vinculada. Intenta de nuevo.";
    }

    protected override string getRussianText()
    {
        return "Ой! Учётная запись не привязана. Попробуйте ещё раз.";
    }

    protected override string getItalianText()
    {
        return "Oops! Account non collegato. Si prega di riprovare.";
    }

    protected override string getChineseSimpleText()
    {
        return "哎呀！此帐户未链接。请再试一次。";
    }

    protected override string getChineseTradText()
    {
        return "哎呀！此帳戶未鏈接，請再試一次。";
    }

    protected override string getJapaneseText()
    {
        return "このアカウントはリンクされていません。もう一度お試しください。";
    }

    protected override string getGermanText()
    {
        // The German literal ends with a space, and that space is part of the returned text.
        return "Oops! Dieses Konto ist nicht verlinkt. Bitte erneut versuchen. ";
    }

    protected override string getFrenchText()
    {
        return "Oups ! Ce compte n'est pas lié. Veuillez réessayer.";
    }

    protected override string getVietNamText()
    {
        return "Rất tiếc! Tài khoản này không được liên kết. Vui lòng thử lại.";
    }

    protected override string getDutchText()
    {
        return "¡oeps! Dit account is niet gekoppeld. Probeer het opnieuw.";
    }

    protected override string getTurkishText()
    {
        return "Hata! Bu hesap bağlantılı değil. Lütfen tekrar dene.";
    }

    /// <summary>
    /// Returns warning for every language, since the type does not depend on which text is used.
    /// </summary>
    public override NotifyController.NotifyType getNotificationType()
    {
        return NotifyController.NotifyType.warning;
    }
}
