/// <summary>
/// Returns the localized label for the option that stops a message from coming back; each override
/// hands back one fixed literal for its language, and WarningNotConnectDialog.setData puts the
/// getText() result in its neverShowAgain label. No Spanish getter is overridden here, so that
/// language uses whatever BaseLanguageAdapter itself supplies.
/// </summary>
public class NeverShowMessageAgainLanguage : BaseLanguageAdapter
{
	#region implemented abstract members of BaseLanguageAdapter
	/// <summary>
	/// Plain literals with no placeholders, so the text needs no arguments and the class holds no
	/// state.
	/// </summary>
	protected override string getEnglishText ()
	{
		return "Never show this message again";
	}

	protected override string getRussianText ()
	{
		return "Больше не показывать это сообщение";
	}

	protected override string getItalianText ()
	{
		return "Non mostrare più questo messaggio";
	}

	protected override string getChineseSimpleText ()
	{
		return "永远不再显示这个消息";
	}

	protected override string getChineseTradText ()
	{
		return "永遠不再顯示這個消息";
	}

	protected override string getJapaneseText ()
	{
		return "このメッセージを今後表示しない";
	}

	protected override string getGermanText ()
	{
		return "Diese Nachricht nicht mehr anzeigen";
	}

	protected override string getFrenchText ()
	{
		return "Ne plus jamais montrer ce message.";
	}

	protected override string getVietNamText ()
	{
		return "Không bao giờ hiển thị thông báo này nữa";
	}

	protected override string getDutchText ()
	{
		return "Laat dit bericht niet weer zien";
	}

	protected override string getTurkishText ()
	{
		return "Bu mesajı bir daha gösterme";
	}
	#endregion
}
