/*
 * Announces that another user is attacking a named campaign land. The constructor stores the
 * attacker's nickname and the land name, and each of the twelve language getters formats them into
 * its own template on every call. The result is an info notification.
 */
using UnityEngine;

public class CampaignLandIsAttackingByOtherUserNotificationAdapter : BaseNotificationAdapter {

	/// <summary>
	/// Always format argument {0}; it is printed verbatim, with braces left as they are, and null
	/// prints as nothing.
	/// </summary>
	private string nickname;
	/// <summary>
	/// Always format argument {1}; the getters differ only in where they place it within the
	/// sentence.
	/// </summary>
	private string landName;

	public CampaignLandIsAttackingByOtherUserNotificationAdapter(string nickname, string landName) {
		this.nickname = nickname;
		this.landName = landName;
	}

	protected override string getEnglishText() {
		// For example, ("Kai", "North Pass") yields "Kai is now attacking the land North Pass".
		return string.Format("{0} is now attacking the land {1}", nickname, landName);
	}

	protected override string getVietNamText() {
		return string.Format("{0} đang đánh căn cứ {1}", nickname, landName);
	}

	protected override string getSpanishText() {
		return string.Format("{0} ahora está atacando {1}", nickname, landName);
	}

	protected override string getRussianText() {
		return string.Format("{0} сейчас атакует {1}", nickname, landName);
	}

	protected override string getItalianText() {
		return string.Format("{0} sta ora attaccando {1}", nickname, landName);
	}

	protected override string getChineseSimpleText() {
		return string.Format("{0}现在正在攻击{1}", nickname, landName);
	}

	protected override string getChineseTradText() {
		return string.Format("{0}現在正在攻擊{1}", nickname, landName);
	}

	protected override string getJapaneseText() {
		// The Japanese template adds an honorific after {0}, so the nickname should be passed
		// without one.
		return string.Format("{0}さんが{1}を攻撃しています", nickname, landName);
	}

	protected override string getGermanText() {
		return string.Format("{0} greift jetzt {1} an", nickname, landName);
	}

	protected override string getFrenchText() {
		return string.Format("{0} attaque maintenant {1}", nickname, landName);
	}

	protected override string getDutchText() {
		return string.Format("{0} valt nu {1} aan", nickname, landName);
	}

	protected override string getTurkishText() {
		// The Turkish template adds a separate "' e/a" suffix after {1} and does not inflect the
		// land name itself, so it works with any value.
		return string.Format("{0} şu an {1} ' e/a saldırıyor!", nickname, landName);
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.info;
	}
}
