/*
 * Warning text that refuses to start a battle when fewer than 5 minutes remain in the event. It is
 * given in English, Vietnamese and Turkish. The 5-minute figure is literal text in each string.
 */
using UnityEngine;

public class OutOfTimeSingleArenaNotificationAdapter : BaseNotificationAdapter 
{
	public OutOfTimeSingleArenaNotificationAdapter ()
	{		
	}

	protected override string getEnglishText ()
	{
		return "Cannot start a battle if there is less than 5 minutes to end the event.";
	}

	protected override string getVietNamText ()
	{
		return "Không thể bắt đầu trận đấu nếu < 5 phút trước khi kết thúc chiến dịch.";
	}

	protected override string getTurkishText ()
	{
		return "Etkinliğin bitmesine 5 dakikadan az bir süre kaldıysa savaş başlatamazsın.";
	}

    public override NotifyController.NotifyType getNotificationType()
	{
		return NotifyController.NotifyType.warning;
	}
}
