/*
 * Warns that no enemy was found, in English and Turkish; every other language uses the base
 * class's implementation.
 */
using UnityEngine;

public class NotFoundEnemyNotifycationAdater : BaseNotificationAdapter {

	public NotFoundEnemyNotifycationAdater() {

	}

	protected override string getEnglishText() {
		return "Not Found Enemy";
	}

	protected override string getTurkishText() {
		return "Düşman bulunamadı";
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
