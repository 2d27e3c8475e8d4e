/// <summary>
/// Builds the info notification announcing that a unit was summoned at a given level. The
/// constructor stores the unit name and level, and each language override formats them into its own
/// sentence, with the name as {0} and the level as {1}. getNotificationType marks the message as
/// info rather than warning.
/// </summary>
public class CreateEliteCompleteNotificationAdapter : BaseNotificationAdapter
{
	private string unitName;

	private int unitLevel;

	public CreateEliteCompleteNotificationAdapter(string unitName, int unitLevel)
	{
		this.unitName = unitName;
		this.unitLevel = unitLevel;
	}

	protected override string getEnglishText()
	{
		return string.Format("Summon {0} level {1} completed.", unitName, unitLevel);
	}

	protected override string getVietNamText()
	{
		return string.Format("Đã triệu hồi {0} level {1} thành công.", unitName, unitLevel);
	}

	protected override string getSpanishText()
	{
		return string.Format("Mejorado {0} nivel {1} \u200B\u200Bcompleto.", unitName, unitLevel);
	}

	protected override string getRussianText()
	{
		return string.Format("Улучшение {0} уровень {1} получен.", unitName, unitLevel);
	}

	protected override string getItalianText()
	{
		return string.Format("Aggiornamento da livello {0} a {1} completato.", unitName, unitLevel);
	}

	protected override string getChineseSimpleText()
	{
		return string.Format("升级的{0}级别{1}完成。", unitName, unitLevel);
	}

	protected override string getChineseTradText()
	{
		return string.Format("升級的{0}級別{1}完成。", unitName, unitLevel);
	}

	protected override string getJapaneseText()
	{
		return string.Format("{0}のレベル{1}へのアップグレードが完了しました", unitName, unitLevel);
	}

	protected override string getGermanText()
	{
		return string.Format("Verbesserung {0} Level {1} abgeschlossen.", unitName, unitLevel);
	}

	protected override string getFrenchText()
	{
		return string.Format("{0} amélioré, niveau {1} complété.", unitName, unitLevel);
	}

	protected override string getDutchText()
	{
		return string.Format("Opwaarderen {0} niveau {1} voltooid.", unitName, unitLevel);
	}

	protected override string getTurkishText()
	{
		// The arguments keep the order name then level; only the placeholder order in the sentence
		// changes, so the level is printed before the name here.
		return string.Format("Seviye {1} {0} geliştirmesi tamamlandı", unitName, unitLevel);
	}

	public override NotifyController.NotifyType getNotificationType()
	{
		return NotifyController.NotifyType.info;
	}
}
