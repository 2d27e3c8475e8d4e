/// <summary>
/// Holds the localized invitation to help the king defend against the Dark Portal invasion in
/// exchange for rewards. Each override returns one constant string, so any instance yields
/// identical text. Unlike the never-show label, this class also overrides the Spanish getter, so it
/// covers every language shown in these files.
/// </summary>
public class NoteBlackPortalLanguage : BaseLanguageAdapter
{
	#region implemented abstract members of BaseLanguageAdapter
	/// <summary>
	/// None of these strings has a format placeholder, so callers get finished text and can create
	/// a fresh instance whenever the note is shown.
	/// </summary>
	protected override string getEnglishText ()
	{
		return "Help the king Defend against Dark Portal's Invasion and receive valuable rewards";
	}

	protected override string getSpanishText ()
	{
		return "Ayuda al rey a defenderse contra la invasión del Portal Oscuro y recibe valiosas recompensas";
	}

	protected override string getRussianText ()
	{
		return "Помогите Королю защититься от нападения из Тёмного портала и получите ценную награду";
	}

	protected override string getItalianText ()
	{
		return "Aiuta il re a Sconfiggere l'Invasione del Portale Oscuro e ricevi preziose ricompense";
	}

	protected override string getChineseSimpleText ()
	{
		return "帮助国王防御黑暗入侵入侵，并获得宝贵的回报";
	}

	protected override string getChineseTradText ()
	{
		return "幫助國王防禦黑暗入侵入侵，並獲得寶貴的回報";
	}

	protected override string getJapaneseText ()
	{
		return "ダークポータルによる侵略から王を守り、価値ある報酬をゲットしよう！";
	}

	protected override string getGermanText ()
	{
		return "Helfen dem König, sich gegen die Invasion des dunklen Portals zu verteidigen und erhalte wertvolle Belohnungen. ";
	}

	protected override string getFrenchText ()
	{
		return "Aidez le Roi à se défendre contre l'invasion du Portail Noir et recevez de précieuses récompenses.";
	}

	protected override string getVietNamText ()
	{
		return "Giúp nhà vua phòng vệ chống lại cuộc xâm lược của Dark Portal và nhận được những phần thưởng có giá trị";
	}
	protected override string getDutchText ()
	{
		return "Help de koning verdedigen tegen de invasie van het donkere protaal en ontvang waardevolle beloningen";
	}

	protected override string getTurkishText ()
	{
		return "Karanlık Portalın istilasına karşı koyarak krala yardım et ve değerli ödüller kazan.";
	}
	#endregion
}
