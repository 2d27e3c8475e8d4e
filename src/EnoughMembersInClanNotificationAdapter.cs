/*
 * Warns that the clan has enough members; only the English text is overridden, and the class keeps
 * no state.
 */
using UnityEngine;

public class EnoughMembersInClanNotificationAdapter : BaseNotificationAdapter
{
    public EnoughMembersInClanNotificationAdapter()
    {

    }

    
    protected override string getEnglishText()
    {
        return "Enough members in your clan.";
    }

    public override NotifyController.NotifyType getNotificationType()
    {
        return NotifyController.NotifyType.warning;
    }

}
