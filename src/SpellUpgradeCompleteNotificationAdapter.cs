/// <summary>
/// Info reporting a finished spell upgrade. The name and level are kept when the object is built
/// and formatted into each language.
/// </summary>
public class SpellUpgradeCompleteNotificationAdapter : BaseNotificationAdapter
{
	private string spellName;
	private int spellLevel;
	/// <summary>
	/// Both values are stored as passed. A null spellName is printed as an empty string by
	/// string.Format.
	/// </summary>
	public SpellUpgradeCompleteNotificationAdapter( string spellName, int spellLevel )
	{
		this.spellName = spellName;
		this.spellLevel = spellLevel;
	}

	protected override string getEnglishText ()
	{
		// {0} is the spell and {1} the level, so ("Heal", 3) gives "Upgraded Heal level 3
		// complete."
		return string.Format( "Upgraded {0} level {1} complete.", spellName, spellLevel );
	}

	protected override string getVietNamText ()
	{
		return string.Format( "Đã nâng cấp {0} level {1} thành công.", spellName, spellLevel );
	}

	protected override string getSpanishText ()
	{
		return string.Format( "Mejorado {0} nivel {1} \u200B\u200Bcompleto.", spellName, spellLevel );
	}

	protected override string getRussianText ()
	{
		return string.Format( "Улучшение {0} уровень {1} получен.", spellName, spellLevel );
	}

	protected override string getItalianText ()
	{
		return string.Format( "Aggiornamento di {0} al livello {1} completato.", spellName, spellLevel );
	}

	protected override string getChineseSimpleText ()
	{
		return string.Format( "升级{0}级别{1}完成。", spellName, spellLevel );
	}

	protected override string getChineseTradText ()
	{
		return string.Format( "升級{0}級別{1}完成。", spellName, spellLevel );
	}

	protected override string getJapaneseText ()
	{
		return string.Format( "{0}のレベル{1}へのアップグレードが完了しました", spellName, spellLevel );
	}

	protected override string getGermanText ()
	{
		return string.Format( "Verbesserung {0} Level {1} abgeschlossen.", spellName, spellLevel );
	}

	protected override string getFrenchText ()
	{
		return string.Format( "Amélioration de {0} niveau {1} terminée.", spellName, spellLevel );
	}

	protected override string getDutchText ()
	{
		return string.Format( "Opwaarderen {0} niveau {1} voltooid.", spellName, spellLevel );
	}

	protected override string getTurkishText ()
	{
		// The placeholders are in reverse order here; Format places them by index, not by
		// position.
		return string.Format( "Seviye {1} {0} geliştirmesi tamamlandı.", spellName, spellLevel );
	}
	/// <summary>
	/// Info type.
	/// </summary>
	public override NotifyController.NotifyType getNotificationType ()
	{
		return NotifyController.NotifyType.info;
	}
}
