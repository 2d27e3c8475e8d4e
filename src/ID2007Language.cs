/*
 * Overrides only the English text; every other language uses BaseLanguageAdapter's version.
 */
using System;
using Facebook.Unity;

public class ID2007Language : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return " Double Shield";
    }
}
