/*
 * Overrides only the English text; every other language uses BaseLanguageAdapter's version.
 */
using System;
using Facebook.Unity;

public class ID2009Language : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Double Shoot";
    }
}
