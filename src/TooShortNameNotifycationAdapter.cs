/*
 * Supplies the warning text saying that a name must be at least 3 characters long. Each overridden
 * BaseNotificationAdapter getter returns one constant, and the class keeps no state.
 */
using UnityEngine;

public class TooShortNameNotifycationAdapter : BaseNotificationAdapter 
{
	public TooShortNameNotifycationAdapter ()
	{		
	}

	protected override string getEnglishText() {
        // The 3-character minimum exists only as wording here. This class never measures a name,
        // so if the limit changes, it must be updated by hand in every translation. The greeting
        // and its tone differ between languages.
        return "Hi , your name must be at least 3 characters";
	}
	
	protected override string getSpanishText ()
	{
        return "Hola, su nombre debe tener al menos 3 caracteres";
	}
	
	protected override string getRussianText ()
	{
        return "Приветствую, Ваше Величество. Ваше имя должно содержать как минимум 3 символа";
	}
	
	protected override string getItalianText ()
	{
        return "Hey , il tuo nome deve contenere almeno 3 caratteri";
	}
	
	protected override string getChineseSimpleText ()
	{
        return "嗨，我的威严，你的名字至少要有3个字";
	}
	
	protected override string getChineseTradText ()
	{
        return "嗨，我的威嚴，你的名字至少要有3個字";
	}
	
	protected override string getJapaneseText ()
	{
        return "こんにちは、我が君主！名前は3文字以上にしてください";
	}

	protected override string getGermanText ()
	{
		return "Hallo , Euer Name muss mindestens 3 Zeichen lang sein  ";
	}

	protected override string getFrenchText ()
	{
		return "Bonjour, majesté, votre nom doit être composé d'au moins 3 caractères.";
	}

    protected override string getDutchText()
    {
        return "Hallo, je naam moet minstens 3 karakters bevatten";
    }

    protected override string getTurkishText()
    {
        return "Selamlar Majesteleri, adınız en az 3 karakter olmalıdır ";
    }
    public override NotifyController.NotifyType getNotificationType()
	{
		// The category is warning for every language.
		return NotifyController.NotifyType.warning;
	}
}
