/*
 * Warns that the target is already under attack by someone else, with text given only in English
 * and Vietnamese; no other language getter is overridden here.
 */
using UnityEngine;

public class EnemyIsAttackedNotificationAdapter : BaseNotificationAdapter
{
    public EnemyIsAttackedNotificationAdapter()
    {

    }
	
    protected override string getEnglishText()
    {
        return "Enemy is being attacked by another one!";
    }

    protected override string getVietNamText()
    {
        return "Đảo này đang bị đánh bởi 1 người chơi khác!";
    }

    public override NotifyController.NotifyType getNotificationType()
    {
        return NotifyController.NotifyType.warning;
    }

}
