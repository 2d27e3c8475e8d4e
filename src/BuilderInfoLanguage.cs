/*
 * Stores a preformatted remaining-time string and inserts it unchanged into the English builder
 * text each time getEnglishText runs.
 */
using UnityEngine;

public class BuilderInfoLanguage : BaseLanguageAdapter
{
    private string time  = string.Empty;

    public BuilderInfoLanguage(string time)
    {
        this.time  = time;
    }

    protected override string getEnglishText()
    {
        return string.Format("Buying 2nd builder to upgrade more buildings. Remain time to use the 2nd builder: {0}", time);
    }
}
