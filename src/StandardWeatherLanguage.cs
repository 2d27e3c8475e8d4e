/// <summary>
/// Returns the standard weather name for each supported language. WeatherName uses it for any
/// BattleCondition other than Rain, FireFly, Poison, SandStorm and Snow.
/// </summary>
public class StandardWeatherLanguage : BaseLanguageAdapter {
	public StandardWeatherLanguage() {
	}

	protected override string getEnglishText() {
		return "Standard";
	}
	
	protected override string getSpanishText() {
		return "Estándar";
	}
	
	protected override string getRussianText() {
		return "Стандартно";
	}
	
	protected override string getItalianText() {
		// Italian, German and French each return the same word as English as separate literals, so
		// each copy changes independently.
		return "Standard";
	}
	
	protected override string getChineseSimpleText() {
		return "标准";
	}
	
	protected override string getChineseTradText() {
		return "標準";
	}
	
	protected override string getJapaneseText() {
		return "スタンダード";
	}
	
	protected override string getGermanText() {
		return "Standard";
	}
	
	protected override string getFrenchText() {
		return "Standard";
	}
	
	protected override string getVietNamText() {
		return "Đẹp trời";
	}
	
	protected override string getDutchText() {
		return "Standaard";
	}
	
	protected override string getTurkishText() {
		return "Standart";
	}
}
