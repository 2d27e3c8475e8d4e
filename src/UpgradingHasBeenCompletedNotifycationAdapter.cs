/*
 * Supplies the informational text announcing that an upgrade process has just finished. Each of
 * the twelve overridden BaseNotificationAdapter language getters returns one constant, and the
 * empty constructor sets nothing. The wording changes per language: the Russian text says the
 * upgrade is already received, not just completed.
 */
using UnityEngine;

public class UpgradingHasBeenCompletedNotifycationAdapter : BaseNotificationAdapter 
{
	public UpgradingHasBeenCompletedNotifycationAdapter ()
	{		
	}

	protected override string getEnglishText() {
        return "This upgrading proccessing has just been completed.";
	}
	
	protected override string getVietNamText()
	{
		return "Tiến trình cập nhật đã được hoàn tất.";
	}

	protected override string getSpanishText ()
	{
        return "Este proceso de mejora se acaba de completar.";
	}
	
	protected override string getRussianText ()
	{
        return "Это улучшение уже получено!";
	}
	
	protected override string getItalianText ()
	{
        return "Questo processo di aggiornamento è appena stato completato.";
	}
	
	protected override string getChineseSimpleText ()
	{
        return "这个升级处理刚刚完成。";
	}
	
	protected override string getChineseTradText ()
	{
        return "這個升級處理剛剛完成。";
	}
	
	protected override string getJapaneseText ()
	{
        return "このアップグレードは完了しました";
	}

	protected override string getGermanText ()
	{
		return "Der Verbesserungsprozess wurde soeben abgeschlossen. ";
	}

	protected override string getFrenchText ()
	{
		return "Ce processus d'amélioration vient d'être achevé.";
	}

    protected override string getDutchText()
    {
        return "Deze upgradeprocedure is zojuist voltooid.";
    }

    protected override string getTurkishText()
    {
        return "Bu geliştirme işlemi şimdi tamamlandı.";
    }

    public override NotifyController.NotifyType getNotificationType()
	{
		// The category is info, in contrast to the warning used by the in-progress message.
		return NotifyController.NotifyType.info;
	}
}
