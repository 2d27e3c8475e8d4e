/*
 * Warning that asks for a friend's invitation code, given in English only; the type getter comes
 * first, but member order has no effect.
 */
using UnityEngine;

public class EntryEmptyInvitationCodeNotificationAdapter : BaseNotificationAdapter
{
    public EntryEmptyInvitationCodeNotificationAdapter()
    {

    }

    public override NotifyController.NotifyType getNotificationType()
    {
        return NotifyController.NotifyType.warning;
    }

    protected override string getEnglishText()
    {
        return "Please enter your friend's invitation code";
    }
}
