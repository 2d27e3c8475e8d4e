/*
 * Supplies the warning text saying that this upgrade is already in progress. It overrides twelve
 * BaseNotificationAdapter language getters with constant strings and keeps no state, so instances
 * can be created freely and give identical output. Languages not listed fall back to whatever the
 * base class returns.
 */
using UnityEngine;

public class UpgradeIsAlreadyInprogressNotifycationAdapter : BaseNotificationAdapter 
{
	public UpgradeIsAlreadyInprogressNotifycationAdapter ()
	{		
	}

	protected override string getEnglishText() {
        return "This upgrade is already in progress !";
	}
	
	protected override string getVietNamText()
	{
		return "Tiến trình cập nhật này đang được xử lý!";
	}

	protected override string getSpanishText ()
	{
        return "¡Esta mejora ya está en curso!";
	}
	
	protected override string getRussianText ()
	{
        return "Получение этого улучшения уже в процессе!";
	}
	
	protected override string getItalianText ()
	{
        return "Questo aggiornamento è già in corso!";
	}
	
	protected override string getChineseSimpleText ()
	{
        return "此升级已经进行中！";
	}
	
	protected override string getChineseTradText ()
	{
        return "此升級已經進行中！";
	}
	
	protected override string getJapaneseText ()
	{
        return "このアップグレードはすでに進行中です！";
	}

	protected override string getGermanText ()
	{
		return "Diese Verbesserung hat bereits begonnen!";
	}

	protected override string getFrenchText ()
	{
		return "Cette amélioration est déjà en cours !";
	}

    protected override string getDutchText()
    {
        return "Deze upgrade is al aan de gang!";
    }

    protected override string getTurkishText()
    {
        return "Bu geliştirme zaten sürüyor!";
    }

    public override NotifyController.NotifyType getNotificationType()
	{
		// The category is warning, not info, even though nothing has failed.
		return NotifyController.NotifyType.warning;
	}
}
