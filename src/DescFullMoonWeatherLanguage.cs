/// <summary>
/// Holds the full-moon weather description, a flavor sentence followed by its effect, in each
/// supported language. DescWeather creates one for BattleCondition.FireFly and returns its getText
/// result.
/// </summary>
public class DescFullMoonWeatherLanguage : BaseLanguageAdapter {
	public DescFullMoonWeatherLanguage() {
	}

	/// <summary>
	/// The +1 fury figure is written into every one of the twelve strings, so changing the effect
	/// means editing each translation.
	/// </summary>
	protected override string getEnglishText() {
		return "You can feel the power of moon beam. Effect : +1 fury per round for heroes";
	}
	
	protected override string getSpanishText() {
		return "Puedes sentir el poder del rayo de luna. Efecto: +1 furia por ronda para los héroes";
	}
	
	protected override string getRussianText() {
		return "Лунный свет даёт вам дополнительную силу. Эффект: +1 ярости героям за каждый раунд ";
	}
	
	protected override string getItalianText() {
		return "Puoi sentire il potere del raggio di luna. Effetto: +1 di furia per round per gli eroi";
	}
	
	/// <summary>
	/// The embedded newline puts the effect on its own line in both Chinese texts, while the other
	/// languages keep flavor and effect on one line.
	/// </summary>
	protected override string getChineseSimpleText() {
		return "你可以感受到月光的力量。\n效果：英雄每轮+1愤怒";
	}
	
	protected override string getChineseTradText() {
		return "你可以感受到月光的力量。\n效果：英雄每輪+1憤怒";
	}
	
	protected override string getJapaneseText() {
		return "月の不思議な力で血が煮えたぎる. 効果：ラウンドごとにヒーロー のフューリーが1増加する";
	}
	
	protected override string getGermanText() {
		return "Du spürst die Kraft des Mondstrahls.Effekt: +1 Wut pro Runde für Helden";
	}
	
	protected override string getFrenchText() {
		return "Vous pouvez sentir la puissance du rayon lunaire. Effet: +1 furie par tour pour les héros";
	}
	
	protected override string getVietNamText() {
		return "Bạn có cảm nhận được sức mạnh từ ánh trăng. Tác Dụng: + 1 cuồng nộ cho hero mỗi hiệp";
	}
	
	protected override string getDutchText() {
		return "Je kan de kracht van de maanstralen voelen.Effect: +1 woede per ronde voor helden";
	}
	
	protected override string getTurkishText() {
		return "Ay ışığının gücünü hissedebilirsin.Etkisi: Kahramanlar için her tur +1 öfke";
	}
}
