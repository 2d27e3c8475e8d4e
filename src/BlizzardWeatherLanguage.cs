/// <summary>
/// Returns the blizzard weather name for each supported language by overriding
/// BaseLanguageAdapter's per-language getters. WeatherName creates one for BattleCondition.Snow and
/// reads the chosen text through getText.
/// </summary>
public class BlizzardWeatherLanguage : BaseLanguageAdapter {
	public BlizzardWeatherLanguage() {
	}

	protected override string getEnglishText() {
		return "Blizzard";
	}
	
	protected override string getSpanishText() {
		return "Tormenta de nieve";
	}
	
	protected override string getRussianText() {
		return "Метель";
	}
	
	protected override string getItalianText() {
		return "Tormenta";
	}
	
	protected override string getChineseSimpleText() {
		return "暴风雪";
	}
	
	protected override string getChineseTradText() {
		return "暴風雪";
	}
	
	protected override string getJapaneseText() {
		return "猛吹雪";
	}
	
	protected override string getGermanText() {
		return "Schneesturm";
	}
	
	/// <summary>
	/// French returns the same word as English, and the two literals change independently.
	/// </summary>
	protected override string getFrenchText() {
		return "Blizzard";
	}
	
	protected override string getVietNamText() {
		return "Bão tuyết";
	}
	
	protected override string getDutchText() {
		return "Sneeuwstorm";
	}
	
	protected override string getTurkishText() {
		return "Kar Fırtınası";
	}
}
