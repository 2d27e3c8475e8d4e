/// <summary>
/// Maps a BattleCondition to its localized weather name by creating the matching language adapter
/// on each call and returning its getText result. Its branches follow the same order and conditions
/// as DescWeather.
/// </summary>
public class WeatherName {
	public WeatherName() {
	}

	public static string getNameText(BattleCondition condition) {
		if (BattleCondition.Rain.Equals(condition)) {
			return new HeavyRainWeahterLanguage().getText();
		} else if (BattleCondition.FireFly.Equals(condition)) {
			return new FullMoonWeatherLanguage().getText();
		} else if (BattleCondition.Poison.Equals(condition)) {
			return new PoisonGasWeatherLanguage().getText();
		} else if (BattleCondition.SandStorm.Equals(condition)) {
			return new SandStormWeatherLanguage().getText();
		} else if (BattleCondition.Snow.Equals(condition)) {
			return new BlizzardWeatherLanguage().getText();
		} else {
			// Every unmatched condition falls back to the standard name.
			return new StandardWeatherLanguage().getText();
		}
	}
}
