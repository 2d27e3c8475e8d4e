/*
 * English-only title that ClanWarRewardDialog writes into text_title.
 */
using UnityEngine;

public class TitleClanWarRewardLanguage : BaseLanguageAdapter {

	protected override string getEnglishText(){
		return "Clan war Reward";
	}
}
