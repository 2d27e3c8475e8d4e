/*
 * Warns that the road to a campaign land is blocked, with one fixed text for each of twelve
 * languages. The class holds no state: every getter returns a literal, so the output never depends
 * on which land triggered the message.
 */
using UnityEngine;

public class CampaignLandBlockNotificationAdapter : BaseNotificationAdapter {

	/// <summary>
	/// No arguments: the land is referred to only as "this land", so the caller shows the text next
	/// to the land itself.
	/// </summary>
	public CampaignLandBlockNotificationAdapter() {

	}

	protected override string getEnglishText() {
		return "This road lead to this land is current blocked!";
	}

	protected override string getVietNamText() {
		return "Con đường tới Căn cứ này hiện tại đã bị khóa!";
	}

	protected override string getSpanishText() {
		return "¡Este camino que conduce a esta tierra está bloqueado actualmente!";
	}

	protected override string getRussianText() {
		return "Дорога, ведущая в эту землю, сейчас заблокирована!";
	}

	protected override string getItalianText() {
		return "La strada che conduce a questa terra è al momento bloccata!";
	}

	protected override string getChineseSimpleText() {
		return "这条路通往这片土地目前被封锁了！";
	}

	protected override string getChineseTradText() {
		return "這條路通往這片土地目前被封鎖了！";
	}

	protected override string getJapaneseText() {
		return "この土地への道は現在通行止めです！";
	}

	protected override string getGermanText() {
		return "Der Weg, der zu diesem Land führt, ist zurzeit blockiert! ";
	}

	protected override string getFrenchText() {
		return "Le chemin menant à ce territoire est actuellement bloqué !";
	}

	protected override string getDutchText() {
		return "Deze weg naar dit land is momenteel geblokkeerd!";
	}

	protected override string getTurkishText() {
		return "Bu toprağa giden yollar kapalı!";
	}

	/// <summary>
	/// Warning, like the other campaign refusals such as the already-started message.
	/// </summary>
	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
