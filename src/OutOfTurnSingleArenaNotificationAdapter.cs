/*
 * Stateless warning shown when no turn is left to start a battle. Only the English and Vietnamese
 * texts are overridden.
 */
using UnityEngine;

public class OutOfTurnSingleArenaNotificationAdapter : BaseNotificationAdapter 
{
    public OutOfTurnSingleArenaNotificationAdapter()
    {		
    }

    protected override string getEnglishText ()
	{
		return "Not enough turn to start a battle!";
	}

    protected override string getVietNamText()
    {
        return "Hết lượt để đánh trận!";
    }

    public override NotifyController.NotifyType getNotificationType()
	{
		return NotifyController.NotifyType.warning;
	}
}
