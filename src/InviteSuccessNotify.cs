/*
 * Info-type confirmation that a group chat invitation was sent, with English text only and no
 * stored state.
 */
using UnityEngine;

public class InviteSuccessNotify : BaseNotificationAdapter
{
    public InviteSuccessNotify()
    {

    }
    
    public override NotifyController.NotifyType getNotificationType()
    {
        return NotifyController.NotifyType.info;
    }

    protected override string getEnglishText()
    {
        return "Sent a invitation to group chat completed!";
    }
}
