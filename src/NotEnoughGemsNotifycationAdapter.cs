/*
 * Supplies the text of the not-enough-gems warning. Each overridden getter from
 * BaseNotificationAdapter returns one constant, so the class needs no fields or setup, and any
 * instance can be reused. Languages that are not overridden here use the base class result.
 */
using UnityEngine;

public class NotEnoughGemsNotifycationAdapter : BaseNotificationAdapter 
{
	public NotEnoughGemsNotifycationAdapter ()
	{		
	}

	protected override string getEnglishText() {
        return "Not enough Gem";
	}
	
	protected override string getSpanishText ()
	{
        return "No hay suficientes gemas";
	}
	
	protected override string getRussianText ()
	{
        return "Недостаточно камней";
	}
	
	protected override string getItalianText ()
	{
        return "Non hai abbastanza Gemme";
	}
	
	protected override string getChineseSimpleText ()
	{
        return "宝石不够";
	}
	
	protected override string getChineseTradText ()
	{
        return "寶石不夠";
	}
	
	protected override string getJapaneseText ()
	{
        return "ジェムが足りません";
	}

	protected override string getGermanText ()
	{
		return "Juwelen nicht ausreichend ";
	}

	protected override string getFrenchText ()
	{
		return "Pas assez de Gemmes";
	}

    protected override string getVietNamText()
    {
        return "Không đủ Gem";
    }

    protected override string getDutchText()
    {
        // The Dutch text keeps a trailing space in what it returns.
        return "Niet genoeg edelsteen ";
    }

    protected override string getTurkishText()
    {
        return "Taş yetersiz";
    }

    /// <summary>
    /// Always returns warning.
    /// </summary>
    public override NotifyController.NotifyType getNotificationType()
	{
		return NotifyController.NotifyType.warning;
	}
}
