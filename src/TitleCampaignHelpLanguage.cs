/*
 * Supplies the "Campaign Guide" title in twelve languages, and each override returns a fixed
 * literal with no state.
 */
using UnityEngine;

public class TitleCampaignHelpLanguage : BaseLanguageAdapter {

	protected override string getEnglishText(){
		return "Campaign Guide";
	}

	protected override string getSpanishText (){
		return "Guía de campaña";
	}

	protected override string getRussianText (){
		return "Руководство для кампании";
	}

	protected override string getItalianText (){
		return "Guida alla Campagna";
	}

	/// <summary>
	/// Simplified and traditional Chinese keep separate literals in their own script forms, so an
	/// edit to the title is made in both overrides.
	/// </summary>
	protected override string getChineseSimpleText(){
		return "市场活动指南";
	}

	protected override string getChineseTradText (){
		return "市場活動指南";
	}

	protected override string getJapaneseText (){
		return "キャンペーンガイド";
	}

	protected override string getGermanText (){
		return "Kampagnenführer";
	}

	protected override string getFrenchText (){
		return "Guide de campagne";
	}

    protected override string getVietNamText()
    {
        return "Hướng dẫn chiến dịch";
    }

    protected override string getDutchText()
    {
        return "Campagne gids";
    }

    protected override string getTurkishText()
    {
        return "Sefer Rehberi";
    }

}
