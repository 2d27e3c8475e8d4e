/// <summary>
/// Returns the word 'required' in twelve languages, each a constant from one BaseLanguageAdapter
/// override.
/// </summary>
public class RequiredLanguage : BaseLanguageAdapter {

	public RequiredLanguage()
	{
	}

	protected override string getSpanishText() {
		return "Requerido";
	}

	protected override string getRussianText() {
		return "Необходимо";
	}

	protected override string getEnglishText() {
		// English is returned in lower case, unlike the capitalized strings for the other
		// languages. A caller that needs a capital letter must apply it itself.
		return "required";
	}

	protected override string getItalianText() {
		return "Richiesto";
	}

	protected override string getChineseSimpleText() {
		return "需要";
	}

	protected override string getChineseTradText() {
		// Both Chinese overrides return the same two characters.
		return "需要";
	}

	protected override string getJapaneseText() {
		return "必須";
	}

	protected override string getGermanText() {
		return "Erforderlich";
	}

	protected override string getFrenchText() {
		return "Requis";
	}

	protected override string getVietNamText() {
		return "Yêu cầu";
	}

	protected override string getDutchText() {
		return "Nodig";
	}

	protected override string getTurkishText() {
		return "Gerekli";
	}


}
