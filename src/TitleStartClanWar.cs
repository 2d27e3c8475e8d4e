/*
 * English-only title that StartClanWarDialog writes into titleText during Start.
 */
using UnityEngine;

public class TitleStartClanWar : BaseLanguageAdapter {
	
	protected override string getEnglishText(){
		return "Clan Vs Clan";
	}

}
