/// <summary>
/// Holds the standard-weather description in each supported language. DescWeather falls back to it
/// for any BattleCondition other than Rain, FireFly, Poison, SandStorm and Snow.
/// </summary>
public class DescStandardWeatherLanguage : BaseLanguageAdapter {
	public DescStandardWeatherLanguage() {
	}

	protected override string getEnglishText() {
		// The 0.5 fury figure sits inside each of the twelve strings, so changing it means editing
		// every translation.
		return "Normal weather, nothing special. Effect : +0.5 fury per round for heroes";
	}
	
	protected override string getSpanishText() {
		return "Tiempo normal, nada especial. Efecto: +0.5 de furia por ronda para los héroes";
	}
	
	protected override string getRussianText() {
		// The Russian text writes the figure with a decimal comma, as 0,5, while the other strings
		// use a point.
		return "Погода нормальная, ничего необычного. Эффект: +0,5 ярости героям за каждый раунд ";
	}
	
	protected override string getItalianText() {
		return "Meteo normale, niente di speciale. Effetto: +0.5 di furia per round per gli eroi";
	}
	
	protected override string getChineseSimpleText() {
		// The Chinese texts again set the effect apart with an embedded newline.
		return "正常天气，没什么特别的。\n效果：英雄每轮为+0.5愤怒";
	}
	
	protected override string getChineseTradText() {
		return "正常天氣，沒什麼特別的。\n效果：英雄每輪為+0.5憤怒";
	}
	
	protected override string getJapaneseText() {
		return "特に代わり映えのない天気. 効果：ラウンドごとにヒーローの フューリーが0.5増加";
	}
	
	protected override string getGermanText() {
		return "Normales Wetter, nichts Besonderes.Effekt: +0.5 Wut pro Runde für Helden";
	}
	
	protected override string getFrenchText() {
		return "Météo normale, rien de spécial. Effet: +0.5 furie par tour pour les héros";
	}
	
	protected override string getVietNamText() {
		return "Thời tiết bình thường, không có gì đặt biệt. Tác Dụng : +0.5 cuồng nộ cho hero mỗi hiệp";
	}
	
	protected override string getDutchText() {
		return "Normaal weer, niets speciaals.Effect: +0.5 woede per ronde voor helden";
	}
	
	protected override string getTurkishText() {
		return "Normal hava, özel bir şey yok .Etkisi: Kahramanlar için her tur +0.5 öfke ";
	}
}
