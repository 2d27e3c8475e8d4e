/*
 * Overrides only the English text; every other language uses BaseLanguageAdapter's version.
 */
using Facebook.Unity;

public class ID2010Language : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Toxin Scorpion";
    }
}
