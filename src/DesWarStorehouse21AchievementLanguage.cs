/// <summary>
/// Builds the localized goal text for upgrading the gold storage. The constructor argument is
/// treated as the target level, formatted once with GameUtils.formatNumber and inserted at {0} by
/// each of the ten language overrides.
/// </summary>
public class DesWarStorehouse21AchievementLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// Formatted target level, assigned once and read by every language getter.
	/// </summary>
	private string num;

	public DesWarStorehouse21AchievementLanguage(int complete)
	{
		this.num = GameUtils.formatNumber(complete);
	}

	protected override string getEnglishText()
	{
		return string.Format("Upgrade gold storage to level {0}", num);
	}

	protected override string getSpanishText()
	{
		return string.Format("Mejorar almacén de oro a nivel {0}", num);
	}

	protected override string getRussianText()
	{
		return string.Format("Доведите золотохранилище до уровня {0}", num);
	}

	protected override string getItalianText()
	{
		return string.Format("Aggiorna la miniera d'oro al livello {0}", num);
	}

	protected override string getChineseSimpleText()
	{
		return string.Format("将黄金存储升级到 {0} 级", num);
	}

	protected override string getChineseTradText()
	{
		return string.Format("將黃金存儲升級到 {0} 級", num);
	}

	protected override string getJapaneseText()
	{
		return string.Format("金庫をレベル{0}にアップグレード", num);
	}

	protected override string getGermanText()
	{
		return string.Format("Verbesserung des Goldlagers auf Level {0} ", num);
	}

	protected override string getFrenchText()
	{
		return string.Format("Améliorez l'entrepôt d'or au niveau {0}", num);
	}

	protected override string getDutchText()
	{
		return string.Format("Upgrade goud opslag naar level {0}", num);
	}
}
