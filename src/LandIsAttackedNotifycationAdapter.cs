/*
 * Warns that a named user is attacking the current land. The constructor stores the name, and each
 * of twelve language getters inserts it as {0} on every call.
 */
using UnityEngine;

public class LandIsAttackedNotifycationAdapter : BaseNotificationAdapter {

	/// <summary>
	/// Printed verbatim as {0}; braces inside it are not parsed, and null prints as nothing.
	/// </summary>
	private string userName;

	public LandIsAttackedNotifycationAdapter(string userName) {
		this.userName = userName;
	}

	protected override string getEnglishText() {
		// For example, "Kai" gives "Kai is now attacking this land.".
		return string.Format("{0} is now attacking this land.", userName);
	}

	protected override string getSpanishText() {
		return string.Format("{0} ahora está atacando esta tierra.", userName);
	}

	protected override string getRussianText() {
		return string.Format("{0} атаковал эту землю.", userName);
	}

	protected override string getItalianText() {
		return string.Format("{0} sta attaccando questa terra.", userName);
	}

	protected override string getChineseSimpleText() {
		return string.Format("{0}现在正在攻击这片土地。", userName);
	}

	protected override string getChineseTradText() {
		return string.Format("{0}現在正在攻擊這片土地。", userName);
	}

	protected override string getJapaneseText() {
		// The Japanese template adds an honorific after {0}, so the name should be passed without
		// one.
		return string.Format("{0}さんは現在この土地を攻撃しています。", userName);
	}

	protected override string getGermanText() {
		return string.Format("{0} greift jetzt dieses Land an.", userName);
	}

	protected override string getFrenchText() {
		return string.Format("{0} attaque maintenant ce territoire.", userName);
	}

	protected override string getVietNamText() {
		return string.Format("{0} đang tấn công căn cứ này.", userName);
	}

	protected override string getDutchText() {
		return string.Format("{0} valt nu dit land aan.", userName);
	}

	protected override string getTurkishText() {
		return string.Format("{0} bu toprağa saldırıyor.", userName);
	}

	/// <summary>
	/// Warning, unlike the unnamed CampaignLandIsAttackingNotificationAdapter, which is info.
	/// </summary>
	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
