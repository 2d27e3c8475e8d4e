/*
 * Supplies the warning text for a power stone shortage, with one constant string per overridden
 * BaseNotificationAdapter language getter. The class has no fields, so every instance yields the
 * same output. Languages it does not override get the base class result.
 */
using UnityEngine;

public class NotEnoughPowerStoneNotifycationAdapter : BaseNotificationAdapter 
{
	public NotEnoughPowerStoneNotifycationAdapter ()
	{		
	}

	protected override string getEnglishText() {
        return "Not enough Power stone";
	}
	
	protected override string getSpanishText ()
	{
        return "No hay suficientes piedras de poder";
	}
	
	protected override string getRussianText ()
	{
        return "Недостаточно Камней Силы";
	}
	
	protected override string getItalianText ()
	{
        return "Non hai abbastanza pietre Potenza";
	}
	
	protected override string getChineseSimpleText ()
	{
        return "没有足够的电石";
	}
	
	protected override string getChineseTradText ()
	{
        return "沒有足夠的電石";
	}
	
	protected override string getJapaneseText ()
	{
        return "パワーストーンが足りません";
	}

	protected override string getGermanText ()
	{
		return "Kraft-Steine nicht ausreichend ";
	}

	protected override string getFrenchText ()
	{
		return "Pas assez de pierres de Puissance";
	}

    protected override string getVietNamText()
    {
        return "Không đủ Power stone!";
    }

    protected override string getDutchText()
    {
        return "Niet genoeg krachtstenen!";
    }

    protected override string getTurkishText()
    {
        return "Güç taşı yetersiz";
    }

    public override NotifyController.NotifyType getNotificationType()
	{
		// Always warning, the same as the other shortage messages in this set.
		return NotifyController.NotifyType.warning;
	}
}
