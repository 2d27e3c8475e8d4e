/*
 * Supplies the continue label in twelve languages, overriding BaseLanguageAdapter's protected
 * getters with one fixed literal each and keeping no state of its own.
 */
using System;

public class ContinueLanguage : BaseLanguageAdapter
{
	/// <summary>
	/// Nothing needs setting up here, since every getter returns a constant.
	/// </summary>
	public ContinueLanguage ()
	{
	}

	override protected String getEnglishText(){
		return "Continue";
	}

	override protected String getSpanishText(){
		return "Continuar";
	}

	override protected String getRussianText(){
		return "Продолжить";
	}

	override protected String getItalianText(){
		return "Continua";
	}

	override protected String getChineseSimpleText(){
		return "继续";
	}

	override protected String getChineseTradText(){
		return "繼續";
	}

	override protected String getJapaneseText(){
		return "失った人員";
	}

	override protected String getGermanText(){
		return "Fortfahren";
	}

	override protected String getFrenchText(){
		return "Continuer";
	}
    /// <summary>
    /// Vietnamese, Dutch and Turkish use the same pattern as the other overrides, one literal per
    /// language.
    /// </summary>
    override protected String getVietNamText(){
        return "Tiếp Tục";
    }
    override protected String getDutchText(){
        return "Verder gaan";
    }
    override protected String getTurkishText(){
        return "Devam et";
    }
}
