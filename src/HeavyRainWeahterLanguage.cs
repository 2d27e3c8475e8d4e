/// <summary>
/// Returns the heavy-rain weather name for each supported language through BaseLanguageAdapter's
/// getters. WeatherName creates one for BattleCondition.Rain, which pairs it with the
/// DescHeavyRainWeahterLanguage description.
/// </summary>
public class HeavyRainWeahterLanguage : BaseLanguageAdapter {
	public HeavyRainWeahterLanguage() {
	}

	/// <summary>
	/// These getters hold only the short label; the fury effect text lives in the matching
	/// description class.
	/// </summary>
	protected override string getEnglishText() {
		return "Heavy rain";
	}
	
	protected override string getSpanishText() {
		return "Lluvia fuerte";
	}
	
	protected override string getRussianText() {
		return "Ливень";
	}
	
	protected override string getItalianText() {
		return "Pioggia forte";
	}
	
	protected override string getChineseSimpleText() {
		return "倾盆大雨";
	}
	
	protected override string getChineseTradText() {
		return "傾盆大雨";
	}
	
	protected override string getJapaneseText() {
		return "激しい雨";
	}
	
	protected override string getGermanText() {
		return "Heftiger Regen";
	}
	
	protected override string getFrenchText() {
		return "Pluie abondante";
	}
	
	protected override string getVietNamText() {
		return "Trời mưa";
	}
	
	protected override string getDutchText() {
		return "Stevige regen";
	}
	
	protected override string getTurkishText() {
		return "Sağanak Yağış";
	}
}
