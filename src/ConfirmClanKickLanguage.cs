/*
 * Holds the localized title and warning for the kick confirmation. ConfirmClanKickDialogAdapter
 * creates a fresh instance on each getter call and reads it through getText. Both classes override
 * the same twelve language methods. Each override returns a fixed string without placeholders, so
 * the classes need no constructor data and the text never names the member being kicked.
 */
using UnityEngine;

/// <summary>
/// Dialog title, returned by ConfirmClanKickDialogAdapter.getTitle. It sits next to the red-flag
/// action, so its wording should stay short enough for the title field.
/// </summary>
public class KickMemberLAnguage : BaseLanguageAdapter
{

	protected override string getEnglishText()
	{
		return "Kick Member";
	}

	protected override string getSpanishText()
	{
		return "Echar miembro";
	}

	protected override string getRussianText()
	{
		return "Выгнать члена";
	}

	protected override string getItalianText()
	{
		return "Caccia Membro";
	}

	protected override string getChineseSimpleText()
	{
		return "踢会员";
	}

	protected override string getChineseTradText()
	{
		return "踢會員";
	}

	protected override string getJapaneseText()
	{
		return "メンバーを追放する";
	}

	protected override string getGermanText()
	{
		return "Mitglied kicken";
	}

	protected override string getFrenchText()
	{
		return "Expulser un Membre";
	}

	protected override string getVietNamText()
	{
		return "Kick thành viên";
	}

	protected override string getDutchText()
	{
		return "Lid kicken";
	}

	protected override string getTurkishText()
	{
		return "Üyeyi At";
	}
}

/// <summary>
/// Dialog body, returned by ConfirmClanKickDialogAdapter.getNote. Eight of the twelve strings put a
/// second sentence after \n, which the UI Text component shows as a line break. The Chinese, German
/// and Turkish strings have no line break.
/// </summary>
public class NoteClanKickLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Do you want to kick this member?\nYou can't revert this action.";
	}

	protected override string getSpanishText()
	{
		return "¿Quieres echar a este miembro?\nEsta acción no se puede revertir.";
	}

	protected override string getRussianText()
	{
		return "Вы точно хотите выгнать этого члена?\nЭто действие будет необратимым.";
	}

	protected override string getItalianText()
	{
		return "Vuoi davvero cacciare questo membro?\nNon potrai tornare indietro.";
	}

	protected override string getChineseSimpleText()
	{
		return "你想要这个会员吗？";
	}

	protected override string getChineseTradText()
	{
		return "你想要這個會員嗎？";
	}

	protected override string getJapaneseText()
	{
		return "本当にこのメンバーを追放しますか？\n後から取り消すことはできません";
	}

	protected override string getGermanText()
	{
		return "Möchtest Du dieses Mitglied kicken?";
	}

	protected override string getFrenchText()
	{
		return "Voulez-vous expulser ce membre ?\nVous ne pouvez pas annuler cette action.";
	}

	protected override string getVietNamText()
	{
		return "Bạn có muốn kick thành viên này?\nBạn không thể hoàn lại hành động này.";
	}

	protected override string getDutchText()
	{
		return "Wil je dit lid kicken?\n Je kunt deze actie niet terugdraaien.";
	}

	protected override string getTurkishText()
	{
		return "Bu üyeyi atmak istediğine emin misin?Bu eylemi geri alamazsın.";
	}
}
