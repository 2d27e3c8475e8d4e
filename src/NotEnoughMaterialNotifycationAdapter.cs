/*
 * Returns the warning text for a materials shortage, ending in an exclamation mark, with one
 * constant per overridden language from BaseNotificationAdapter. It keeps no fields, and its empty
 * constructor means instances are interchangeable.
 */
using UnityEngine;

public class NotEnoughMaterialNotifycationAdapter : BaseNotificationAdapter 
{
	public NotEnoughMaterialNotifycationAdapter ()
	{		
	}

	protected override string getEnglishText() {
        return "Not enough materials!";
	}
	
	protected override string getSpanishText ()
	{
        return "¡No hay suficientes materiales!";
	}
	
	protected override string getRussianText ()
	{
        return "Недостаточно материалов!";
	}
	
	protected override string getItalianText ()
	{
        return "Non hai abbastanza Materiali!";
	}
	
	protected override string getChineseSimpleText ()
	{
        return "没有足够的材料！";
	}
	
	protected override string getChineseTradText ()
	{
        return "沒有足夠的材料！";
	}
	
	protected override string getJapaneseText ()
	{
        return "マテリアルが足りません！";
	}

	protected override string getGermanText ()
	{
		return "Materialien nicht ausreichend! ";
	}

	protected override string getFrenchText ()
	{
		// The French text puts a space before the exclamation mark, following French typographic
		// convention; keep it when editing.
		return "Pas assez de Matériaux !";
	}

    protected override string getVietNamText()
    {
        return "Không đủ nguyên liệu!";
    }

    protected override string getDutchText()
    {
        return "Niet genoeg materialen!";
    }

    protected override string getTurkishText()
    {
        return "Malzeme yetersiz!";
    }

    public override NotifyController.NotifyType getNotificationType()
	{
		// The category is warning regardless of language.
		return NotifyController.NotifyType.warning;
	}
}
