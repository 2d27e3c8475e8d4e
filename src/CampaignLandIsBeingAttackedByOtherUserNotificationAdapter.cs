/*
 * Reports that a named land is being attacked by a named user, in English and Vietnamese only; the
 * other languages use BaseNotificationAdapter's versions.
 */
using UnityEngine;

public class CampaignLandIsBeingAttackedByOtherUserNotificationAdapter : BaseNotificationAdapter {

	private string nickname;
	private string landName;

	public CampaignLandIsBeingAttackedByOtherUserNotificationAdapter(string nickname, string landName) {
		this.nickname = nickname;
		this.landName = landName;
	}

	protected override string getEnglishText() {
		// Placeholder {0} receives landName and {1} receives nickname.
		return string.Format("The land {0} is being attacked by {1}", landName, nickname);
	}

	protected override string getVietNamText() {
		// Same argument order as English, land before nickname. This is the reverse of
		// CampaignLandIsAttackingByOtherUserNotificationAdapter, which passes the nickname first.
		return string.Format("Căn cứ {0} đang bị đánh bởi {1}", landName, nickname);
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.info;
	}
}
