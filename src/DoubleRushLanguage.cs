/*
 * Gives the mode name "Double Rush". The eight other overrides all return getEnglishText, so every
 * language listed here shows the English name.
 */
using UnityEngine;

public class DoubleRushLanguage : BaseLanguageAdapter {
	
	protected override string getEnglishText(){
		return "Double Rush";
	}
	protected override string getSpanishText (){
		// Delegating instead of copying the literal means an edit to the English string reaches
		// all eight overrides below at once.
		return getEnglishText(); 
	}
	protected override string getRussianText (){
		return getEnglishText();
	}
	protected override string getItalianText (){
		return getEnglishText(); 
	}
	protected override string getChineseSimpleText(){
		return getEnglishText();
	}
	protected override string getChineseTradText (){
		return getEnglishText();
	}
	protected override string getJapaneseText (){
		return getEnglishText(); 
	}
	protected override string getGermanText (){
		return getEnglishText(); 
	}
	protected override string getFrenchText (){
		return getEnglishText();
	}
}
