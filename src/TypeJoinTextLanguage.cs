/*
 * Returns the label for a clan's join type in twelve languages, overriding each language getter of
 * BaseLanguageAdapter with a fixed string. The simplified and traditional Chinese overrides return
 * different character forms of the same phrase, while the Japanese, German and French overrides
 * each phrase the label in their own words.
 */
using System;

public class TypeJoinTextLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Type Join";
    }

    protected override string getSpanishText()
    {
        return "Tipo de ingreso";
    }

    protected override string getRussianText()
    {
        return "Тип вступления";
    }

    protected override string getItalianText()
    {
        return "ScriviUnisciti";
    }

    protected override string getChineseSimpleText()
    {
        return "键入加入";
    }

    protected override string getChineseTradText()
    {
        return "鍵入加入";
    }

    protected override string getJapaneseText()
    {
        return "参加条件";
    }

    protected override string getGermanText()
    {
        return "Art des Beitritts";
    }

    protected override string getFrenchText()
    {
        return "Type d'Inscription";
    }

    protected override string getVietNamText()
    {
        return "Kiểu Vào";
    }

    protected override string getDutchText()
    {
        return "Type toelating";
    }

    protected override string getTurkishText()
    {
        return "Katılım Türü";
    }
}
