/*
 * Supplies the "Campaign base" label in twelve languages. Each override of BaseLanguageAdapter
 * returns a fixed literal and keeps no state, so a caller only needs a new instance and getText,
 * as the dialogs here do with sibling classes.
 */
using UnityEngine;

public class CampaignBaseLanguage : BaseLanguageAdapter {

	protected override string getEnglishText(){
		return "Campaign base";
	}

	protected override string getSpanishText (){
		return "Base de campaña";
	}

	protected override string getRussianText (){
		return "База кампании";
	}

	protected override string getItalianText (){
		return "Base della Campagna";
	}

	/// <summary>
	/// Simplified and traditional Chinese are separate overrides with their own literals, so
	/// editing one script form leaves the other untouched.
	/// </summary>
	protected override string getChineseSimpleText(){
		return "战役基地";
	}

	protected override string getChineseTradText (){
		return "戰役基地";
	}

	protected override string getJapaneseText (){
		return "キャンペーンベース";
	}

	protected override string getGermanText (){
		return "Kampagnen-Basis";
	}

	protected override string getFrenchText (){
		return "Base de campagne";
	}

    protected override string getVietNamText()
    {
        return "Căn cứ chiến dịch";
    }

    protected override string getDutchText()
    {
        return "Campagne basis";
    }


    protected override string getTurkishText()
    {
        return "Sefer üssü";
    }

}
