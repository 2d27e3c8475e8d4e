/// <summary>
/// Builds the localized goal text for defeating dark portal waves. The constructor formats the
/// completion count once through GameUtils.formatNumber, and each language override inserts it at
/// {0}; the Japanese text puts the count first, before the portal phrase.
/// </summary>
public class DesRegnofUndead111AchievementLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// Formatted wave count, set in the constructor and shared by every language getter.
	/// </summary>
	private string num;

	public DesRegnofUndead111AchievementLanguage(int complete)
	{
		this.num = GameUtils.formatNumber(complete);
	}

	protected override string getEnglishText()
	{
		return string.Format("Defeat {0} dark portal waves", num);
	}

	protected override string getSpanishText()
	{
		return string.Format("Derrota {0} olas del Portal Oscuro", num);
	}

	protected override string getRussianText()
	{
		return string.Format("Отбейте {0} волн врагов из тёмного портала", num);
	}

	protected override string getItalianText()
	{
		return string.Format("Difendi {0} onde di attacco al portale", num);
	}

	protected override string getChineseSimpleText()
	{
		return string.Format("击败 {0} 个黑暗的入口波", num);
	}

	protected override string getChineseTradText()
	{
		return string.Format("擊敗 {0} 個黑暗的入口波", num);
	}

	protected override string getJapaneseText()
	{
		return string.Format("{0}回ダークポータルを撃破", num);
	}

	protected override string getGermanText()
	{
		return string.Format("Besiege {0} Angriffswellen des dunklen Portals ", num);
	}

	protected override string getFrenchText()
	{
		return string.Format("Battez {0} vagues du portail noir", num);
	}

	protected override string getDutchText()
	{
		return string.Format("Versla {0} Donkere portaal golven", num);
	}
}
