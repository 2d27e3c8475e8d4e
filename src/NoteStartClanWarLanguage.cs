/*
 * Overrides only English, with the two-line note StartClanWarDialog shows in noteTitleText.
 */
using UnityEngine;

public class NoteStartClanWarLanguage : BaseLanguageAdapter {
	
	protected override string getEnglishText(){
		return "Battle Clan versus for glory and bonus loot.\nYour clan ready? Take them to war!";
	}

}
