/*
 * Returns the warning text telling the player their base has been raided, with one constant string
 * per overridden BaseNotificationAdapter language getter. The constructor is empty and there are
 * no fields, so each instance gives identical output.
 */
using UnityEngine;

public class RaidedNotificationAdapter : BaseNotificationAdapter 
{
	public RaidedNotificationAdapter ()
	{		
	}

	protected override string getEnglishText() {
        return "Oops, you have been raided!";
	}
	
	protected override string getVietNamText()
	{
		return "Nhà bạn đã bị cướp!";
	}

	protected override string getSpanishText ()
	{
        return "¡Ha sido atacado!";
	}
	
	protected override string getRussianText ()
	{
        return "На вас напали!";
	}
	
	protected override string getItalianText ()
	{
        return "Stai ricevendo un raid!";
	}
	
	protected override string getChineseSimpleText ()
	{
        return "你被突袭了！";
	}
	
	protected override string getChineseTradText ()
	{
        return "你被突襲了！";
	}
	
	protected override string getJapaneseText ()
	{
        return "敵に襲撃されました！";
	}

	protected override string getGermanText ()
	{
		return "Du wurdest überfallen! ";
	}

	protected override string getFrenchText ()
	{
		return "Vous êtes attaqué !";
	}

    protected override string getDutchText()
    {
        return "Je bent overvallen!";
    }

    protected override string getTurkishText()
    {
        return "Hata! Yağmalandın!";
    }
    public override NotifyController.NotifyType getNotificationType()
	{
		// The category is warning for every language.
		return NotifyController.NotifyType.warning;
	}
}
