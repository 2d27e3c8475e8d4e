/// <summary>
/// Builds the localized description of an equipment-evolving achievement goal. The constructor
/// formats the completion count once with GameUtils.formatNumber, and each of the ten language
/// overrides inserts that same string at its {0} placeholder, so the count stays fixed for the
/// object's lifetime.
/// </summary>
public class DesBlackSmith101AchievementLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// Formatted count, written only by the constructor and read by every override; no override
	/// formats it again.
	/// </summary>
	private string num;

	public DesBlackSmith101AchievementLanguage(int complete)
	{
		this.num = GameUtils.formatNumber(complete);
	}

	protected override string getEnglishText()
	{
		return string.Format("Evolve equipment {0} times", num);
	}

	protected override string getSpanishText()
	{
		return string.Format("Evoluciona tu equipo {0} veces", num);
	}

	protected override string getRussianText()
	{
		return string.Format("Улучшите экипировку {0} раза", num);
	}

	protected override string getItalianText()
	{
		return string.Format("Fai evolvere l'attrezzatura {0} volte", num);
	}

	protected override string getChineseSimpleText()
	{
		return string.Format("进行设备 {0} 次", num);
	}

	protected override string getChineseTradText()
	{
		return string.Format("進行設備 {0} 次", num);
	}

	protected override string getJapaneseText()
	{
		return string.Format("装備品を{0}回進化", num);
	}

	protected override string getGermanText()
	{
		return string.Format("Weiterentwickele eine Ausrüstung {0} Mal ", num);
	}

	protected override string getFrenchText()
	{
		return string.Format("Faites évoluer un équipement {0} fois", num);
	}

	protected override string getDutchText()
	{
		return string.Format("Upgrade een uitrusting {0} keer", num);
	}
}
