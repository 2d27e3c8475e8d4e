/*
 * Returns the warning text for a diamond shortage, with one literal string per overridden language
 * from BaseNotificationAdapter. There are no fields and the constructor is empty, so the text
 * depends only on which getter is called. Any language without an override falls back to the base
 * class result.
 */
using UnityEngine;

public class NotEnoughDiamondNotifycationAdapter : BaseNotificationAdapter 
{
	public NotEnoughDiamondNotifycationAdapter ()
	{		
	}

	protected override string getEnglishText() {
        return "Not enough Diamond";
	}
	
	protected override string getSpanishText ()
	{
        return "No hay suficientes diamantes";
	}
	
	protected override string getRussianText ()
	{
        return "Недостаточно алмазов";
	}
	
	protected override string getItalianText ()
	{
        return "Non hai abbastanza Diamanti";
	}
	
	protected override string getChineseSimpleText ()
	{
        return "钻石不够";
	}
	
	protected override string getChineseTradText ()
	{
        return "鑽石不夠";
	}
	
	protected override string getJapaneseText ()
	{
        return "ダイヤモンドが足りません";
	}

	protected override string getGermanText ()
	{
		// The trailing space belongs to the returned German text.
		return "Diamanten nicht ausreichend ";
	}

	protected override string getFrenchText ()
	{
		return "Pas assez de Diamants";
	}

    protected override string getVietNamText()
    {
        return "Không đủ Diamond";
    }

    protected override string getDutchText()
    {
        return "Niet genoeg Diamanten";
    }

    protected override string getTurkishText()
    {
        return "Elmas yetersiz";
    }

    /// <summary>
    /// The category is fixed at warning and does not depend on the language.
    /// </summary>
    public override NotifyController.NotifyType getNotificationType()
	{
		return NotifyController.NotifyType.warning;
	}
}
