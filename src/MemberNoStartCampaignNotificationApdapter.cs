/*
 * Warns a plain clan member that they lack the right to start, in English and Turkish; other
 * languages fall back to the base class.
 */
using UnityEngine;

public class MemberNoStartCampaignNotificationApdapter : BaseNotificationAdapter {

	public MemberNoStartCampaignNotificationApdapter() {

	}

	protected override string getEnglishText() {
		return "You are a member.You do not have the right!";
	}

	protected override string getTurkishText() {
		return "Sen bir üyesin. Başlama yetkin yok!";
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
