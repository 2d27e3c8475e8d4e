/*
 * Warns that a campaign cannot be started because another one is already running, using one fixed
 * text for each of twelve languages. The class holds no state, and each getter simply returns its
 * literal.
 */
using UnityEngine;

public class CampaignAlreadyStartedNotificationAdapter : BaseNotificationAdapter {

	/// <summary>
	/// Needs no input, since the message does not name the campaign that is already running.
	/// </summary>
	public CampaignAlreadyStartedNotificationAdapter() {
		
	}

	protected override string getEnglishText() {
		return "Another campaign has already started!";
	}

	protected override string getVietNamText() {
		return "Đã có một chiến dịch được mở từ trước.!";
	}

	protected override string getSpanishText() {
		return "¡Otra campaña ya ha comenzado!";
	}

	protected override string getRussianText() {
		return "Другая кампания уже началась!";
	}

	protected override string getItalianText() {
		return "Un'altra campagna è già iniziata!";
	}

	protected override string getChineseSimpleText() {
		return "另一个活动已经开始了！";
	}

	protected override string getChineseTradText() {
		return "另一個活動已經開始了！";
	}

	protected override string getJapaneseText() {
		return "別のキャンペーンが既に始まっています！";
	}

	protected override string getGermanText() {
		return "Eine andere Kampagne hat bereits begonnen! ";
	}

	protected override string getFrenchText() {
		return "Une autre campagne a déjà commencé !";
	}

	protected override string getDutchText() {
		return "Er is al een nieuwe campagne gestart!";
	}

	protected override string getTurkishText() {
		return "Başka bir sefer zaten başladı!";
	}

	/// <summary>
	/// Warning level, matching the other messages here that report a blocked campaign action.
	/// </summary>
	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.warning;
	}
}
