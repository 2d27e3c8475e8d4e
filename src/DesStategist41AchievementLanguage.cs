/// <summary>
/// Builds the localized goal text for defending the capital against invasion attacks. The
/// constructor formats the completion count once with GameUtils.formatNumber, and each language
/// override places it at {0}.
/// </summary>
public class DesStategist41AchievementLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// Pre-formatted count read by all overrides, including the Dutch one through getEnglishText.
	/// </summary>
	private string num;

	public DesStategist41AchievementLanguage(int complete)
	{
		this.num = GameUtils.formatNumber(complete);
	}

	protected override string getEnglishText()
	{
		return string.Format("Successfully defend your capital against {0} attacks in Invasion events", num);
	}

	protected override string getSpanishText()
	{
		return string.Format("Defiende tu capital exitósamente de {0} ataques en evento de Invasión", num);
	}

	protected override string getRussianText()
	{
		return string.Format("Защитите столицу от {0} атак во время нападения", num);
	}

	protected override string getItalianText()
	{
		return string.Format("Difendi con successo la tua capitale con {0} attacchi di Invasioni", num);
	}

	protected override string getChineseSimpleText()
	{
		// The embedded \n splits the Chinese and Japanese texts over two lines; the other
		// languages stay on one line.
		return string.Format("成功地捍卫你的资本免遭\n入侵的 {0} 次攻击", num);
	}

	protected override string getChineseTradText()
	{
		return string.Format("成功地捍衛你的資本免遭\n入侵的 {0} 次攻擊", num);
	}

	protected override string getJapaneseText()
	{
		return string.Format("敵からの侵略をはねのけ、\n{0}回首都の防衛に成功", num);
	}

	protected override string getGermanText()
	{
		return string.Format("Verteidige Deine Hauptstadt erfolgreich gegen {0} Invasionsangriffe ", num);
	}

	protected override string getFrenchText()
	{
		return string.Format("Défendez avec succès votre capitale contre {0} attaques en évènement d'Invasion", num);
	}

	protected override string getDutchText()
	{
		// Dutch has no text of its own and returns the English sentence, count included.
		return getEnglishText();
	}
}
