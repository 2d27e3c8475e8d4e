/// <summary>
/// Maps a BattleCondition to its localized weather description by creating the matching language
/// adapter on each call and returning its getText result. It uses the same branch order as
/// WeatherName, so a name and its description refer to the same condition.
/// </summary>
public class DescWeather {
	public DescWeather() {
	}

	public static string getDescWeather(BattleCondition condition) {
		if (BattleCondition.Rain.Equals(condition)) {		
			return new DescHeavyRainWeahterLanguage().getText();		
		} else if (BattleCondition.FireFly.Equals(condition)) {
			return new DescFullMoonWeatherLanguage().getText();
		} else if (BattleCondition.Poison.Equals(condition)) {
			return new DescPoisonGasWeatherLanguage().getText();
		} else if (BattleCondition.SandStorm.Equals(condition)) {
			return new DescSandStormWeatherLanguage().getText();
		} else if (BattleCondition.Snow.Equals(condition)) {
			return new DescBlizzardWeatherLanguage().getText();
		} else {
			// Any condition not matched above gets the standard description.
			return new DescStandardWeatherLanguage().getText();
		}
	}
}
