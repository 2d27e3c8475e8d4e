/*
 * Warns, in English only, that the clan war enemy list is empty and asks the player to load the
 * clan war again.
 */
using UnityEngine;

public class EmptyUnitEnemyLandClanWarNotify : BaseNotificationAdapter {

	public EmptyUnitEnemyLandClanWarNotify() {
	
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}

	protected override string getEnglishText() {
		return "Empty enemy. Please load clan war again!";
	}
}
