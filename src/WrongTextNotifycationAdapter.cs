/*
 * Warning-type notice asking the player to retry after entering wrong text, with translations for
 * twelve languages; each getter returns a constant string.
 */
using UnityEngine;

public class WrongTextNotifycationAdapter : BaseNotificationAdapter {
	/// <summary>
	/// Takes no arguments because no text depends on input.
	/// </summary>
	public WrongTextNotifycationAdapter() {
	}

    /// <summary>
    /// Every override returns the same message in its language, so adding a language means adding
    /// one more override returning a fixed string.
    /// </summary>
    protected override string getEnglishText() {
        return "Wrong text .Please try again!";
	}
    protected override string getVietNamText() {
        return "Nhập sai. Vui lòng thử lại!";
    }
    protected override string getSpanishText() {
        return "Texto incorrecto. ¡Inténtelo de nuevo!";
    }
    protected override string getRussianText() {
        return "Неправильный текст. Попробуйте снова!";
    }
    protected override string getItalianText() {
        return "Testo errato. Si prega di riprovare!";
    }
    protected override string getChineseSimpleText(){
        return "错误的文字。请再试一次！";
    }
    protected override string getChineseTradText(){
        return "錯誤的文字。請再試一次！";
    }
    protected override string getJapaneseText(){
        return"入力に誤りがあります、もう一度やり直してください！";
    }
    protected override string getGermanText(){
        return"Falscher Text. Bitte versuche es erneut! ";
    }
    protected override string getFrenchText(){
        return"Mauvais texte. Veuillez réessayer !";
    }
    protected override string getDutchText(){
        return "Verkeerde tekst. Probeer het opnieuw!";
    }
    protected override string getTurkishText(){
        return "Yanlış metin. Lütfen tekrar dene!";
    }
    /// <summary>
    /// The warning type sets this apart from info notices such as the welcome message.
    /// </summary>
    public override NotifyController.NotifyType getNotificationType() {
        return NotifyController.NotifyType.warning;
    }

}
