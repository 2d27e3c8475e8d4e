/// <summary>
/// Holds the heavy-rain weather description with its effect in each supported language. DescWeather
/// creates one for BattleCondition.Rain and returns its getText result.
/// </summary>
public class DescHeavyRainWeahterLanguage : BaseLanguageAdapter {
	public DescHeavyRainWeahterLanguage() {
	}

	/// <summary>
	/// Every translation states a zero fury gain inside the string itself, so a balance change
	/// needs all twelve strings edited by hand.
	/// </summary>
	protected override string getEnglishText() {
		return "Not in a very good mood for fighting. Effect : +0 fury per round for heroes";
	}
	
	protected override string getSpanishText() {
		return "Sin muchos ánimos para luchar. Efecto: +0 furia por ronda para los héroes";
	}
	
	protected override string getRussianText() {
		return "Не очень хочется сражаться. Эффект: +0 ярости героям за каждый раунд ";
	}
	
	protected override string getItalianText() {
		return "Non dell'umore migliore per un combattimento. Effetto: +0 di furia per round per gli eroi";
	}
	
	/// <summary>
	/// As in the other description classes, only the two Chinese texts break the effect onto a
	/// second line with an embedded newline.
	/// </summary>
	protected override string getChineseSimpleText() {
		return "不是在一个非常好的心情的战斗。\n效果：英雄们每轮+0愤怒";
	}
	
	protected override string getChineseTradText() {
		return "不是在一個非常好的心情的戰鬥。\n效果：英雄們每輪+ 0憤怒";
	}
	
	protected override string getJapaneseText() {
		return "戦闘に最適とは言えない天気. 効果：ラウンドごとのヒーロー のフューリー増加率が0になる";
	}
	
	protected override string getGermanText() {
		return "Nicht in der besten Laune, um zu kämpfen.Effekt: +0 Wut pro Runde für Helden";
	}
	
	protected override string getFrenchText() {
		return "Pas de très bonne humeur pour se battre. Effet: +0 furie par tour pour les héros";
	}
	
	protected override string getVietNamText() {
		return "Trời mưa không phải thời tiết tốt cho việc chiến đấu .Tác dụng + 0 cuồng nộ cho hero mỗi hiệp";
	}
	
	protected override string getDutchText() {
		return "Geen goed weer voor gevechten.Effect: +0 woede per ronde voor helden";
	}
	
	protected override string getTurkishText() {
		return "Dövüşmek için pek uygun bir hava değil.Etkisi: Kahramanlar için her tur +0 öfke";
	}
}
