/// <summary>
/// Provides one fixed title string per language through twelve overrides of BaseLanguageAdapter's
/// text methods; the English and Vietnamese overrides return different English wordings, and no
/// code here chooses between languages.
/// </summary>
public class TitleTranningCampLanguage : BaseLanguageAdapter {
	protected override string getEnglishText() {
		return "Training Puzzle";
	}

	protected override string getSpanishText() {
		return "Campo de entrenamiento";
	}

	protected override string getRussianText() {
		return "Тренировочный лагерь";
	}

	protected override string getItalianText() {
		return "Campo di Addestramento";
	}

	protected override string getChineseSimpleText() {
		return "训练营";
	}

	protected override string getChineseTradText() {
		return "訓練營";
	}

	protected override string getJapaneseText() {
		return "トレーニングキャンプ";
	}

	protected override string getGermanText() {
		return "Trainingslager";
	}

	protected override string getFrenchText() {
		return "Camp d'Entraînement";
	}

	protected override string getVietNamText() {
		return "Training Camp";
	}

	protected override string getDutchText() {
		return "Trainingskamp";
	}

	protected override string getTurkishText() {
		return "Eğitim Kampı";
	}
}
