/// <summary>
/// Supplies the "Join by Request" label in twelve languages by overriding one BaseLanguageAdapter
/// getter per language. Each override returns a constant literal, and no fields are kept.
/// </summary>
public class JoinbyRequestLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// Nothing to set up, so every instance behaves the same.
	/// </summary>
	public JoinbyRequestLanguage ()
	{
		
	}
	protected override string getEnglishText ()
	{
		return "Join by Request";
	}
	protected override string getSpanishText ()
	{
		return "unirse por solicitud";
	}
	protected override string getRussianText ()
	{
		return "Вступление по заявке";
		
	}
	protected override string getItalianText ()
	{
		return "Iscrizione su Richiesta";
	}
	protected override string getChineseSimpleText ()
	{
		return "关闭加入";
	}
	protected override string getChineseTradText ()
	{
		return "關閉加入";
	}
	protected override string getJapaneseText ()
	{
		return "承認制";
	}
	protected override string getGermanText ()
	{
		return "Beitritt auf Anfrage";
	}
	protected override string getFrenchText ()
	{
		return "Par Demande";
	}
	
	protected override string getVietNamText ()
	{
		return "Phê Duyệt";
	}
	
	protected override string getDutchText ()
	{
		return "meedoen op aanvraag";
	}
	
	protected override string getTurkishText ()
	{
		return "Taleple Katılınabilir";
	}
	
}
