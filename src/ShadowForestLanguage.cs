using UnityEngine;

/// <summary>
/// Supplies "Shadow Forest" as a name kept in English, because each non-English override calls
/// getEnglishText.
/// </summary>
public class ShadowForestLanguage : BaseLanguageAdapter {
	
	protected override string getEnglishText(){
		return "Shadow Forest";
	}
	/// <summary>
	/// Delegation keeps a single literal, so renaming happens in one place and applies to all nine
	/// overridden languages.
	/// </summary>
	protected override string getSpanishText (){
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
