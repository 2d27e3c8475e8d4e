/*
 * Overrides only the English hook, so every other language uses the base class text.
 */
using UnityEngine;

public class NoteWatchAds : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Watch for free diamonds";
    }
}
