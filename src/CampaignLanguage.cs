/*
 * Supplies the word "Campaign" in twelve languages through BaseLanguageAdapter overrides that each
 * return a fixed literal.
 */
using UnityEngine;

public class CampaignLanguage : BaseLanguageAdapter {
	
	/// <summary>
	/// The English, Spanish, Russian, Italian, French and Dutch literals end with a space, but the
	/// German, Japanese, Chinese, Vietnamese and Turkish ones do not, so text appended to this
	/// label is spaced only in the first group.
	/// </summary>
	protected override string getEnglishText(){
		return "Campaign ";
	}
	protected override string getSpanishText (){
		return "Campaña "; 
	}
	protected override string getRussianText (){
		return "Кампания ";
	}
	protected override string getItalianText (){
		return "Campagna "; 
	}
	protected override string getChineseSimpleText(){
		return "运动";
	}
	protected override string getChineseTradText (){
		return "運動";
	}
	protected override string getJapaneseText (){
		return "キャンペーン"; 
	}
	protected override string getGermanText (){
		return "Kampagne"; 
	}
	protected override string getFrenchText (){
		return "Campagne ";
	}

    protected override string getVietNamText()
    {
        return "Chiến dịch";
    }

    protected override string getDutchText()
    {
        return "Campagne ";
    }

    protected override string getTurkishText()
    {
        return "Sefer";
    }
}
