/*
 * English-only strings for the tips dialog title and for the prompt to watch a puzzle answer on
 * YouTube.
 */
using UnityEngine;

public class TipTitleLanguage : BaseLanguageAdapter {
    protected override string getEnglishText() {
        return "Tips";
    }
}

public class YoutubeDescLanguage : BaseLanguageAdapter {
    protected override string getEnglishText() {
        return "Watch the puzzle answer on YouTube !";
    }
}
