/// <summary>
/// Returns the sand-storm weather name for each supported language through BaseLanguageAdapter's
/// getters. WeatherName creates one for BattleCondition.SandStorm, matching the
/// DescSandStormWeatherLanguage description.
/// </summary>
public class SandStormWeatherLanguage : BaseLanguageAdapter {
	public SandStormWeatherLanguage() {
	}

	/// <summary>
	/// Only the label lives here; the ranged-miss effect text is kept in the description class.
	/// </summary>
	protected override string getEnglishText() {
		return "Sand Storm";
	}
	
	protected override string getSpanishText() {
		return "Tormenta de arena";
	}
	
	protected override string getRussianText() {
		return "Песчаная буря";
	}
	
	protected override string getItalianText() {
		return "Tempesta di Sabbia";
	}
	
	protected override string getChineseSimpleText() {
		return "沙风暴";
	}
	
	protected override string getChineseTradText() {
		return "沙風暴";
	}
	
	protected override string getJapaneseText() {
		return "砂嵐";
	}
	
	protected override string getGermanText() {
		return "Sandsturm";
	}
	
	protected override string getFrenchText() {
		return "Tempête de sable";
	}
	
	protected override string getVietNamText() {
		return "Bão Cát";
	}
	
	protected override string getDutchText() {
		return "Zandstorm";
	}
	
	protected override string getTurkishText() {
		return "Kum Fırtınası";
	}
}
