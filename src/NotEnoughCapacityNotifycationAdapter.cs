/*
 * Supplies the warning text shown when rune capacity is not enough, with one fixed string for each
 * language it overrides from BaseNotificationAdapter. The class keeps no state and its constructor
 * does nothing, so every instance returns the same text. Languages with no override here get
 * whatever the base class returns for them.
 */
using UnityEngine;

public class NotEnoughCapacityNotifycationAdapter : BaseNotificationAdapter 
{
	public NotEnoughCapacityNotifycationAdapter ()
	{		
	}

	protected override string getEnglishText() {
        return "Not enough rune Capacity";
	}
	
	protected override string getSpanishText ()
	{
        return "No hay suficiente capacidad de runas";
	}
	
	protected override string getRussianText ()
	{
        return "Недостаточно вместимости Рун";
	}
	
	protected override string getItalianText ()
	{
        return "Non hai abbastanza rune";
	}
	
	protected override string getChineseSimpleText ()
	{
        return "没有足够的符文能力";
	}
	
	protected override string getChineseTradText ()
	{
        return "沒有足夠的符文能力";
	}
	
	protected override string getJapaneseText ()
	{
        return "ルーンが足りません";
	}

	protected override string getGermanText ()
	{
		// The German string ends with a space, and that space is returned as part of the text.
		return "Zu wenig Runenkapazität ";
	}

	protected override string getFrenchText ()
	{
		return "Pas assez de runes Capacité";
	}

    protected override string getVietNamText()
    {
        return "Không đủ chỗ chứa rune ";
    }

    protected override string getDutchText()
    {
        return "Niet genoeg rune-capaciteit";
    }

    protected override string getTurkishText()
    {
        return "Rün Kapasitesi yetersiz";
    }

    /// <summary>
    /// The category is always warning, whichever language's text is used.
    /// </summary>
    public override NotifyController.NotifyType getNotificationType()
	{
		return NotifyController.NotifyType.warning;
	}
}
