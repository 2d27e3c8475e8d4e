/*
 * Supplies "Open" as the English text of this language adapter.
 */
using UnityEngine;

public class OpenLanguage : BaseLanguageAdapter {
    protected override string getEnglishText()
    {
        return "Open";
    }
	
}
