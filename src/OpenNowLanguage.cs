/*
 * Supplies "OpenNow" as the English text of this language adapter.
 */
using UnityEngine;

public class OpenNowLanguage : BaseLanguageAdapter {
    protected override string getEnglishText()
    {
        return "OpenNow";
    }
	
}
