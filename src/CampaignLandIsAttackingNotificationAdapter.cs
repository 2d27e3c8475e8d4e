/*
 * Tells the player that the current land is under attack, without naming the attacker, with one
 * fixed text for each of twelve languages. The class holds no state, and each getter returns a
 * literal.
 */
using UnityEngine;

public class CampaignLandIsAttackingNotificationAdapter : BaseNotificationAdapter {

	/// <summary>
	/// No arguments: for a message that names the attacker, see LandIsAttackedNotifycationAdapter.
	/// </summary>
	public CampaignLandIsAttackingNotificationAdapter() {

	}

	protected override string getEnglishText() {
		return "This land is been attacking now!";
	}

	protected override string getVietNamText() {
		return "Đảo này đang bị đánh!";
	}

	protected override string getSpanishText() {
		return "¡Esta tierra está siendo atacada ahora!";
	}

	protected override string getRussianText() {
		return "На эту землю совершена атака!";
	}

	protected override string getItalianText() {
		return "Questa terra è attaccata!";
	}

	protected override string getChineseSimpleText() {
		return "这块土地现在一直在攻击！";
	}

	protected override string getChineseTradText() {
		return "這塊土地現在一直在攻擊！";
	}

	protected override string getJapaneseText() {
		return "この土地は現在攻撃中です！";
	}

	protected override string getGermanText() {
		return "Dieses Land wird momentan angegriffen!";
	}

	protected override string getFrenchText() {
		return "Ce territoire se fait attaquer !";
	}

	protected override string getDutchText() {
		return "Dit land is nu aan het aanvallen!";
	}

	protected override string getTurkishText() {
		return "Bu toprak şu anda saldırı altında!";
	}

	/// <summary>
	/// Info level, although LandIsAttackedNotifycationAdapter reports a similar event as a warning.
	/// </summary>
	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.info;
	}
}
