/*
 * Tells a member that the clan founder kicked them out during a campaign battle, with one fixed
 * text for each of twelve languages. No state is held, and each getter returns a literal, so the
 * founder is not named.
 */
using UnityEngine;

public class KickMemberInCampaignBattleNotifycationAdapter : BaseNotificationAdapter {

	/// <summary>
	/// No arguments; compare ClanKickedNotificationAdapter, which names both the kicked user and
	/// the user who did the kicking.
	/// </summary>
	public KickMemberInCampaignBattleNotifycationAdapter() {

	}

	protected override string getEnglishText() {
		return "Oops! You have been kicked out by clan founder!";
	}

	protected override string getSpanishText() {
		return "¡Ups! ¡Usted ha sido expulsado por el fundador del clan!";
	}

	protected override string getRussianText() {
		return "Ой! Основатель клана изгнал вас!";
	}

	protected override string getItalianText() {
		return "Oops! Sei stato cacciato dal Fondatore del clan!";
	}

	protected override string getChineseSimpleText() {
		return "哎呀！你已经被氏族创始人踢了！";
	}

	protected override string getChineseTradText() {
		return "哎呀！你已经被氏族创始人踢了！";
	}

	protected override string getJapaneseText() {
		return "おっと！あなたは既にクランの創設者によって追い出されています！";
	}

	protected override string getGermanText() {
		return "Oops! Du wurdest vom Clangründer rausgeschmissen! ";
	}

	protected override string getFrenchText() {
		return "Oops ! Vous avez été expulsé par le fondateur du clan !";
	}

	protected override string getVietNamText() {
		return "Rất tiếc! Bạn đã bị kích ra bởi chủ clan !";
	}

	protected override string getDutchText() {
		return "Oeps! Je bent eruit gegooid door de oprichter van de clan!";
	}

	protected override string getTurkishText() {
		return "Hay aksi! Klan kurucusu tarafından atıldın!";
	}

	/// <summary>
	/// Info, while ClanKickedNotificationAdapter uses warning for a similar kick.
	/// </summary>
	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.info;
	}
}
