/*
 * Gives the warning text for a mana shortage. It overrides the BaseNotificationAdapter language
 * getters with constant strings and holds no state, so creating it has no side effects. Any
 * language not listed falls back to the base class.
 */
using UnityEngine;

public class NotEnoughManaNotifycationAdapter : BaseNotificationAdapter 
{
	public NotEnoughManaNotifycationAdapter ()
	{		
	}

	protected override string getEnglishText() {
        return "Not enough Mana";
	}
	
	protected override string getSpanishText ()
	{
        return "No hay suficiente mana";
	}
	
	protected override string getRussianText ()
	{
        return "Недостаточно маны";
	}
	
	protected override string getItalianText ()
	{
        return "Non hai abbastanza Mana";
	}
	
	protected override string getChineseSimpleText ()
	{
        return "不够法力";
	}
	
	protected override string getChineseTradText ()
	{
        return "不夠法力";
	}
	
	protected override string getJapaneseText ()
	{
        return "マナが足りません";
	}

	protected override string getGermanText ()
	{
		return "Mana nicht ausreichend";
	}

	protected override string getFrenchText ()
	{
		return "Pas assez de Mana";
	}

    protected override string getVietNamText()
    {
        return "Không đủ Mana";
    }

    protected override string getDutchText()
    {
        return "Niet genoeg Mana";
    }

    protected override string getTurkishText()
    {
        return "Mana yetersiz";
    }

    public override NotifyController.NotifyType getNotificationType()
	{
		// The category is fixed at warning for every language.
		return NotifyController.NotifyType.warning;
	}
}
