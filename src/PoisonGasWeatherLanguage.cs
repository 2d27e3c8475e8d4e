/// <summary>
/// Returns the poison-gas weather name for each supported language through BaseLanguageAdapter's
/// getters. WeatherName creates one for BattleCondition.Poison, matching the
/// DescPoisonGasWeatherLanguage description.
/// </summary>
public class PoisonGasWeatherLanguage : BaseLanguageAdapter {
	public PoisonGasWeatherLanguage() {
	}

	/// <summary>
	/// Only the label lives here; the health-loss effect text is kept in the description class.
	/// </summary>
	protected override string getEnglishText() {
		return "Poison Gas";
	}
	
	protected override string getSpanishText() {
		return "Gas venenoso";
	}
	
	protected override string getRussianText() {
		return "Ядовитый газ";
	}
	
	protected override string getItalianText() {
		return "Gas Venefico";
	}
	
	protected override string getChineseSimpleText() {
		return "毒气";
	}
	
	protected override string getChineseTradText() {
		return "毒氣";
	}
	
	protected override string getJapaneseText() {
		return "毒ガス";
	}
	
	protected override string getGermanText() {
		return "Giftgas";
	}
	
	protected override string getFrenchText() {
		return "Gaz Empoisonné";
	}
	
	protected override string getVietNamText() {
		return "Khí Độc";
	}
	
	protected override string getDutchText() {
		return "Gifgas";
	}
	
	protected override string getTurkishText() {
		return "Zehirli Gaz";
	}
}
