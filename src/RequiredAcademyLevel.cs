/// <summary>
/// Builds a warning naming the Academy level that is required. The integer passed to the
/// constructor is stored unchanged and inserted by string.Format into each language getter. For
/// example, 5 gives "Academy Lv.5 required", while the Turkish getter puts the number first: "Svy.5
/// Akademi gerekli". The value is not checked, so zero or a negative number is shown as given. The
/// category returned is always warning.
/// </summary>
public class RequiredAcademyLevel : BaseNotificationAdapter
{
	private int academyLv;
	public RequiredAcademyLevel( int academyLv )
	{
		this.academyLv = academyLv;
	}

	protected override string getEnglishText ()
	{
		return string.Format( "Academy Lv.{0} required", academyLv);
	}

	protected override string getVietNamText ()
	{
		return string.Format( "Yêu cầu Academy Lv.{0}", academyLv);
	}

	protected override string getSpanishText ()
	{
		return string.Format( "Academia Nv. {0} requerida", academyLv);
	}

	protected override string getRussianText ()
	{
		return string.Format( "Требуется Академия Ур.{0}", academyLv);
	}

	protected override string getItalianText ()
	{
		return string.Format( "Richiesta Accademia al Lv.{0}", academyLv);
	}

	protected override string getChineseSimpleText ()
	{
		return string.Format( "学院Lv。{0}需要", academyLv);
	}

	protected override string getChineseTradText ()
	{
		return string.Format( "學院呂。{0}需要", academyLv);
	}

	protected override string getJapaneseText ()
	{
		return string.Format( "アカデミー レベル{0}が必要です", academyLv);
	}

	protected override string getGermanText ()
	{
		return string.Format( "Akademie Lvl.{0} erforderlich", academyLv);
	}

	protected override string getFrenchText ()
	{
		return string.Format( "Académie Lv.{0} requis", academyLv);
	}

	protected override string getDutchText ()
	{
		return string.Format( "Academie Lv. {0} vereist", academyLv);
	}

	protected override string getTurkishText ()
	{
		return string.Format( "Svy.{0} Akademi gerekli", academyLv);
	}


	public override NotifyController.NotifyType getNotificationType ()
	{
		return NotifyController.NotifyType.warning;
	}

}
