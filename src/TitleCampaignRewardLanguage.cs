/*
 * Supplies the "Campaign Reward" title in twelve languages, and each override returns a fixed
 * literal with no state.
 */
using UnityEngine;

public class TitleCampaignRewardLanguage : BaseLanguageAdapter {

	/// <summary>
	/// ClanWarRewardDialog does not use this class; its setLanguage4Dialog takes its title from
	/// TitleClanWarRewardLanguage and only the info line from the campaign text.
	/// </summary>
	protected override string getEnglishText(){
		return "Campaign Reward";
	}

	protected override string getSpanishText (){
		return "Recompensa de campaña";
	}

	protected override string getRussianText (){
		return "Награда кампании";
	}

	protected override string getItalianText (){
		return "Ricompense della Campagna";
	}

	protected override string getChineseSimpleText(){
		return "活动奖励";
	}

	protected override string getChineseTradText (){
		return "活動獎勵";
	}

	protected override string getJapaneseText (){
		return "キャンペーン報酬";
	}

	protected override string getGermanText (){
		return "Kampagnenbelohnung";
	}

	protected override string getFrenchText (){
		return "Récompense de Campagne";
	}

    protected override string getVietNamText()
    {
        return "Quà Clan";
    }

    protected override string getDutchText()
    {
        return "Clan beloning";
    }

    protected override string getTurkishText()
    {
        return "Klan Ödülü";
    }
}
