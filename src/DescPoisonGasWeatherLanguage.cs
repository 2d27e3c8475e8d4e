/// <summary>
/// Holds the poison-gas weather description in each supported language, a flavor line followed by
/// text stating that all troops lose 10% health each round. DescWeather creates one for
/// BattleCondition.Poison and returns its getText result.
/// </summary>
public class DescPoisonGasWeatherLanguage : BaseLanguageAdapter {
	public DescPoisonGasWeatherLanguage() {
	}

	protected override string getEnglishText() {
		return "Help ! I can't breath. *cough* *cough*. Effect : -10% Health of all troops per round";
	}
	
	protected override string getSpanishText() {
		return "¡Auxilio! No puedo respirar *cof* *cof*. Efecto: -10% de salud para todas las tropas por ronda";
	}
	
	protected override string getRussianText() {
		return "Помогите! Я задыхаюсь (кхе-кхе). Эффект: -10% здоровья всем войскам за каждый раунд ";
	}
	
	protected override string getItalianText() {
		return "Aiuto! Non riesco a respirare. *cough *cough. Effetto: -10% di salute per tutte le truppe per ciascun round";
	}
	
	protected override string getChineseSimpleText() {
		// The Chinese texts use a full-width percent sign and a newline before the effect, so they
		// render differently from the other strings.
		return "帮帮我 ！ 我不能呼吸 *咳嗽*。\n效果：-10％每轮所有部队的健康";
	}
	
	protected override string getChineseTradText() {
		return "幫幫我！我不能呼吸*咳嗽*。\n效果：-10％每輪所有部隊的健康";
	}
	
	protected override string getJapaneseText() {
		return "助けて！息ができない。ゲホゲホ！. 効果：ラウンドごとにライフが10%減る";
	}
	
	protected override string getGermanText() {
		return "Hilfe! Ich kann nicht atmen. *Husten* * Husten*.Effekt: -10% Leben pro Runde für alle Truppen";
	}
	
	protected override string getFrenchText() {
		return "A l'aide! Je ne peux plus respirer. *tousse* *tousse*. Effet: -10% Santé de toutes les troupes par tour";
	}
	
	protected override string getVietNamText() {
		return "Cứu ! Tôi không thể thở. *khụ* *khụ*. Tác Dụng : -10% máu của toàn quân ở mỗi hiệp";
	}
	
	protected override string getDutchText() {
		return "Help! Ik kan niet ademhalen. *kuch* *kuch*.Effect: -10% leven van alle troepen per ronde";
	}
	
	protected override string getTurkishText() {
		// The Turkish string places the percent sign before the number, and it carries the same 10
		// figure as the other strings.
		return "Yardım et! Nefes alamıyorum. *öhö* *öhö*.Etkisi: Bütün birliklerin Canı her tur %10 azalır";
	}
}
