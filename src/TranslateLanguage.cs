/*
 * Maps a Unity SystemLanguage value to a display name for that language. Unlike the adapter
 * classes, it is static and does not derive from BaseLanguageAdapter: getText tests the value
 * against eleven languages in turn and falls back to English. Most names are written in the
 * language itself, but Vietnamese, Dutch and Turkish are given in English.
 */
using System;
using UnityEngine;

public class TranslateLanguage
{
    /// <summary>
    /// Checks the eleven non-English languages in a fixed order and returns the first match;
    /// because SystemLanguage values are distinct, the order does not change the result. For
    /// example, SystemLanguage.German returns "Deutsch", while SystemLanguage.Korean, which has no
    /// branch, returns "English".
    /// </summary>
    public static string getText(SystemLanguage language)
    {
        if (SystemLanguage.Spanish.Equals(language))
        {
            return getSpanishText();
        }
        if (SystemLanguage.Russian.Equals(language))
        {
            return getRussianText();
        }
        if (SystemLanguage.Italian.Equals(language))
        {
            return getItalianText();
        }
        if (SystemLanguage.ChineseSimplified.Equals(language))
        {
            return getChineseSimpleText();
        }
        if (SystemLanguage.ChineseTraditional.Equals(language))
        {
            return getChineseTradText();
        }
        if (SystemLanguage.Japanese.Equals(language))
        {
            return getJapaneseText();
        }
        if (SystemLanguage.German.Equals(language))
        {
            return getGermanText();
        }
        if (SystemLanguage.French.Equals(language))
        {
            return getFrenchText();
        }
        if (SystemLanguage.Vietnamese.Equals(language))
        {
            return getVietnamText();
        }
        if (SystemLanguage.Dutch.Equals(language))
        {
            return getDutchText();
        }
        if (SystemLanguage.Turkish.Equals(language))
        {
            return getTurkishText();
        }
        // Any language without a branch, including SystemLanguage.Unknown, ends up here.
        return getEnglishText();
    }

    private static string getEnglishText()
    {
        return "English";
    }

    private static string getSpanishText()
    {
        return "Español";
    }

    private static string getRussianText()
    {
        return "Русский";
    }

    private static string getItalianText()
    {
        return "Italiano";
    }

    private static string getChineseSimpleText()
    {
        return "简体中文";
    }

    private static string getChineseTradText()
    {
        return "繁體中文";
    }

    private static string getJapaneseText()
    {
        return "日本語";
    }

    private static string getGermanText()
    {
        return "Deutsch";
    }

    private static string getFrenchText()
    {
        return "Français";
    }

    private static string getVietnamText()
    {
        return "Vietnamese";
    }

    private static string getDutchText()
    {
        return "Dutch";
    }

    private static string getTurkishText()
    {
        return "Turkish";
    }
}
