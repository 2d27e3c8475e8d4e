/*
 * Supplies the casualties label in twelve languages by overriding one protected getter per
 * language from BaseLanguageAdapter; each getter returns a fixed literal, so the class keeps no
 * state.
 */
using System;

public class CasualtiesLanguage : BaseLanguageAdapter
{
	public CasualtiesLanguage ()
	{
	}

	override protected String getEnglishText(){
		return "Casualties";
	}

	override protected String getSpanishText(){
		return "Casualidades";
	}

	override protected String getRussianText(){
		return "Потери";
	}

	override protected String getItalianText(){
		return "Casualità";
	}

	/// <summary>
	/// Simplified and traditional Chinese are separate overrides because their characters differ,
	/// so each needs its own literal.
	/// </summary>
	override protected String getChineseSimpleText(){
		return "伤亡";
	}

	override protected String getChineseTradText(){
		return "傷亡";
	}

	override protected String getJapaneseText(){
		return "レア度";
	}

	override protected String getGermanText(){
		return "Verluste";
	}

	override protected String getFrenchText() {
		return "Pertes";
	}
    override protected String getVietNamText(){
        return "Thương Vong";
    }
    override protected String getDutchText(){
		return "Gewonden";
	}
    override protected String getTurkishText(){
        return "Kayıplar";
    }
}
