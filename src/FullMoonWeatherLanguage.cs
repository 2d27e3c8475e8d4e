/// <summary>
/// Returns the full-moon weather name for each supported language through BaseLanguageAdapter's
/// getters. WeatherName creates one for BattleCondition.FireFly, which pairs this name with the
/// DescFullMoonWeatherLanguage description.
/// </summary>
public class FullMoonWeatherLanguage : BaseLanguageAdapter {
	public FullMoonWeatherLanguage() {
	}

	/// <summary>
	/// Each getter returns a fixed literal, so the name does not depend on any battle state.
	/// </summary>
	protected override string getEnglishText() {
		return "Full moon";
	}
	
	protected override string getSpanishText() {
		return "Luna llena";
	}
	
	protected override string getRussianText() {
		return "Полнолуние";
	}
	
	protected override string getItalianText() {
		return "Luna Piena";
	}
	
	protected override string getChineseSimpleText() {
		return "满月";
	}
	
	protected override string getChineseTradText() {
		return "滿月";
	}
	
	protected override string getJapaneseText() {
		return "満月";
	}
	
	protected override string getGermanText() {
		return "Vollmond";
	}
	
	protected override string getFrenchText() {
		return "Pleine lune";
	}
	
	protected override string getVietNamText() {
		return "Ánh trăng";
	}
	
	protected override string getDutchText() {
		return "Volle maan";
	}
	
	protected override string getTurkishText() {
		return "Dolunay";
	}
}
