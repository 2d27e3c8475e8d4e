/*
 * Supplies the informational text announcing that the pyramid is sealed. It overrides nine
 * BaseNotificationAdapter language getters with constant strings and keeps no state. Languages
 * that are not overridden fall back to the base class.
 */
using UnityEngine;

public class PyramidSealedNotifycationAdapter : BaseNotificationAdapter 
{
	public PyramidSealedNotifycationAdapter ()
	{		
	}

	protected override string getEnglishText() {
        return "Pyramid sealed";
	}
	
	protected override string getSpanishText ()
	{
        return "Pirámide sellada";
	}
	
	protected override string getRussianText ()
	{
        return "Пирамида запечатана";
	}
	
	protected override string getItalianText ()
	{
        return "Piramide Sigillata";
	}
	
	protected override string getChineseSimpleText ()
	{
        return "金字塔密封";
	}
	
	protected override string getChineseTradText ()
	{
        return "金字塔密封";
	}
	
	protected override string getJapaneseText ()
	{
        return "ピラミッドが閉じられました";
	}

	protected override string getGermanText ()
	{
		return "Pyramide geschlossen  ";
	}

	protected override string getFrenchText ()
	{
		return "Pyramide scellée";
	}

    public override NotifyController.NotifyType getNotificationType()
	{
		// This notice reports info, not warning, unlike the shortage messages.
		return NotifyController.NotifyType.info;
	}
}
