/*
 * Supplies the "Strategic Point" label in twelve languages, and each override returns a fixed
 * literal.
 */
using UnityEngine;

public class StrategicPointLanguage : BaseLanguageAdapter {

	/// <summary>
	/// The English and German literals end with a space while the other ten do not, so anything
	/// appended right after the label is spaced only in those two languages.
	/// </summary>
	protected override string getEnglishText(){
		return "Strategic Point ";
	}

	protected override string getSpanishText (){
		return "Punto estratégico";
	}

	protected override string getRussianText (){
		return "Стратегическая точка";
	}

	protected override string getItalianText (){
		return "Punto Strategico";
	}

	protected override string getChineseSimpleText(){
		return "战略要点";
	}

	protected override string getChineseTradText (){
		return "戰略要點";
	}

	protected override string getJapaneseText (){
		return "ストラテジックポイント";
	}

	protected override string getGermanText (){
		return "Strategischer Punkt ";
	}

	protected override string getFrenchText (){
		return "Point Stratégique";
	}

    protected override string getVietNamText()
    {
        return "Điểm chiến dịch";
    }

    protected override string getDutchText()
    {
        return "Strategisch punt";
    }

    protected override string getTurkishText()
    {
        return "Stratejik Nokta";
    }
}
