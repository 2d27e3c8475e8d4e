/*
 * Scout label for RaidButton and RaidUnlockButton; only English is overridden.
 */
using UnityEngine;

public class RaidLanguage : BaseLanguageAdapter {

    protected override string getEnglishText()
    {
        return "Scout";
    }
}
