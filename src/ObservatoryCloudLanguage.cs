/// <summary>
/// Supplies the localized message that an observatory of a given level is needed, inserting the
/// stored level into each language's format string. BaseLanguageAdapter decides which of these
/// overrides is used.
/// </summary>
public class ObservatoryCloudLanguage : BaseLanguageAdapter
{
    private int rada;
 
    /// <summary>
    /// The level is stored once and read again on each text request; every language places it
    /// through the {0} placeholder.
    /// </summary>
    public ObservatoryCloudLanguage(int rada)
	{	
        this.rada = rada;
    }

	protected override string getEnglishText() {
		return string.Format("Observatory \n level {0} needed", rada);
	}

	protected override string getSpanishText() {
		return string.Format("Observatorio \nnivel {0} necesitado", rada);
	}

	protected override string getRussianText() {
		return string.Format("Необходима \nОбсерватория Уровня {0}", rada);
	}

	protected override string getItalianText() {
		return string.Format("Necessario \nOsservatorio al Livello {0}", rada);
	}

	protected override string getChineseSimpleText() {
		return string.Format ("需要{0}\n级天文台", rada);
	}

	protected override string getChineseTradText() {
		return string.Format ("需要{0}\n級天文台", rada);
	}

	protected override string getJapaneseText() {
		return string.Format ("観測所 \nレベル{0}が必要です", rada);
	}

	protected override string getGermanText() {
		return string.Format ("Observatorium\n Level {0}erforderlich", rada);
	}

	protected override string getFrenchText() {
		return string.Format ("Observatoire \nniveau {0} requis", rada);
	}

	protected override string getVietNamText() {
		return string.Format ("Cần đài quan sát lv {0} ", rada);
	}

	protected override string getDutchText() {
		return string.Format ("Sterrenwacht niveau {0} nodig ", rada);
	}

	/// <summary>
	/// In this format the level comes before the noun, so the placeholder sits at the start.
	/// </summary>
	protected override string getTurkishText() {
		return string.Format ("{0} seviye Rasathane gerekir ", rada);
	}

}
