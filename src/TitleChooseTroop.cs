/// <summary>
/// Returns the 'Choose Troop' heading in twelve languages. Each string is a constant from a
/// BaseLanguageAdapter override, and the class holds no state.
/// </summary>
public class TitleChooseTroop : BaseLanguageAdapter {
	public TitleChooseTroop()
	{
	}

	protected override string getSpanishText() {
		// None of these headings contains punctuation or line breaks, so each is returned exactly
		// as it is displayed.
		return "Escoger tropa";
	}

	protected override string getRussianText() {
		return "Выбор войск";
	}

	protected override string getEnglishText() {
		return "Choose Troop";
	}

	protected override string getItalianText() {
		return "Scegli le Truppe";
	}

	protected override string getChineseSimpleText() {
		return "选择部队";
	}

	protected override string getChineseTradText() {
		return "選擇部隊";
	}

	protected override string getJapaneseText() {
		return "部隊を選択";
	}

	protected override string getGermanText() {
		return "Truppen wählen";
	}

	protected override string getFrenchText() {
		return "Choisir Troupe";
	}

	protected override string getVietNamText() {
		return "Chọn Lính";
	}

	protected override string getDutchText() {
		return "Kies eenheid";
	}

	protected override string getTurkishText() {
		return "Birlik Seç";
	}


}
