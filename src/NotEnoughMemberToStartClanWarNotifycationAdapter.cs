/*
 * Warns that the clan lacks enough members to start a clan war, in English and Turkish only; the
 * other languages use BaseNotificationAdapter.
 */
using UnityEngine;

public class NotEnoughMemberToStartClanWarNotifycationAdapter : BaseNotificationAdapter {

	public NotEnoughMemberToStartClanWarNotifycationAdapter() {

	}

	protected override string getEnglishText() {
		return "Not Enough Member To Start ClanWar";
	}

	protected override string getTurkishText() {
		return "Klan Savaşı başlatmak için yeteri kadar üye yok";
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
