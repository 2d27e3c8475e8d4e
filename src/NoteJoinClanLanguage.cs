/*
 * Returns the join question in twelve languages as fixed strings with no placeholders.
 * ConFirmJoinClanDialogAdapter.getNote creates an instance on each call and reads it through
 * getText. The dialog pairs this text with JoinClanLanguage as the title and JoinLanguage as the
 * OK label.
 */
using UnityEngine.Events;

/// <summary>
/// Body text of the join dialog.
/// </summary>
public class NoteJoinClanLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// English, French, Vietnamese and Turkish put a space before the question mark, and the other
	/// eight do not.
	/// </summary>
	protected override string getEnglishText()
	{
		return "Are you sure you want to join clan ?";
	}

	protected override string getSpanishText()
	{
		return "¿Estás seguro que quieres unirte al clan?";
	}

	protected override string getRussianText()
	{
		return "Вы точно хотите вступить в клан?";
	}

	protected override string getItalianText()
	{
		return "Sei sicuro di volerti unire a questo clan?";
	}

	protected override string getChineseSimpleText()
	{
		return "你确定要加入氏族吗？";
	}

	protected override string getChineseTradText()
	{
		return "你確定要加入氏族嗎？";
	}

	protected override string getJapaneseText()
	{
		return "クランに参加しますか？";
	}

	protected override string getGermanText()
	{
		return "Bist Du sicher, dass Du dem Clan beitreten möchtest?";
	}

	protected override string getFrenchText()
	{
		return "Êtes-vous sûr de vouloir rejoindre le clan ?";
	}

	protected override string getVietNamText()
	{
		return "Bạn có chắc là bạn muốn vào clan ?";
	}

	protected override string getDutchText()
	{
		return "Weet je zeker dat je lid wilt worden van de clan?";
	}

	protected override string getTurkishText()
	{
		return "Klana katılmak istediğine emin misin ?";
	}
}
