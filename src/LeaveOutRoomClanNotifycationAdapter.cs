/*
 * Tells the player they are no longer in the clan, with one fixed text for each of twelve
 * languages, as info. No state is held, and each getter returns a literal.
 */
using UnityEngine;

public class LeaveOutRoomClanNotifycationAdapter : BaseNotificationAdapter {

	/// <summary>
	/// No arguments; the message does not say whether the player left or was removed.
	/// </summary>
	public LeaveOutRoomClanNotifycationAdapter() {

	}

	protected override string getEnglishText() {
		return "Oops! You have been leave out clan!";
	}

	protected override string getSpanishText() {
		return "¡Ups! ¡Has estado fuera del clan!";
	}

	protected override string getRussianText() {
		return "Ой!Вы оставили клан!";
	}

	protected override string getItalianText() {
		return "Oops!Sei stato lasciato fuori dal clan!";
	}

	protected override string getChineseSimpleText() {
		return "哎呀！你已经离开了家族！";
	}

	protected override string getChineseTradText() {
		return "哎呀！你已經離開了家族！";
	}

	protected override string getJapaneseText() {
		return "おっと！あなたは一族を離れてしまった！";
	}

	protected override string getGermanText() {
		return "Oops! Du hast Clan ausgelassen! ";
	}

	protected override string getFrenchText() {
		return "Oops ! Vous avez été exclu du clan!";
	}

	protected override string getVietNamText() {
		return "Rất tiếc! Bạn đã rời khỏi clan!";
	}

	protected override string getDutchText() {
		return "Oeps! U hebt al weglaten clan!";
	}

	protected override string getTurkishText() {
		return "Hay aksi! Var be bırak klan!";
	}

	/// <summary>
	/// Info level, the same as the founder-kick message in
	/// KickMemberInCampaignBattleNotifycationAdapter.
	/// </summary>
	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.info;
	}
}
