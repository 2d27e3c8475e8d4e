/*
 * Supplies a short title asking whether anyone is there, in twelve languages, one constant per
 * override with no {0} slot; callers get it through the base adapter's getText.
 */
using UnityEngine;

public class TitleReloadLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Anyone there ?";
    }

    protected override string getSpanishText()
    {
        // Spanish opens with an inverted question mark as well as closing with one.
        return "¿Hay alguien allí?";
    }

    protected override string getRussianText()
    {
        return "Здесь есть кто-нибудь?";
    }

    protected override string getItalianText ()
    {
        return "C'è nessuno?";
    }

    protected override string getChineseSimpleText ()
    {
        // Both Chinese strings end with a full-width question mark.
        return "有人在吗？";
    }

    protected override string getChineseTradText ()
    {
        return "有人在嗎 ？";
    }

    protected override string getJapaneseText ()
    {
        return "まだプレイ中ですか？";
    }

    protected override string getGermanText ()
    {
        return "Ist da jemand?";
    }

    protected override string getFrenchText ()
    {
        return "Il y a quelqu'un ?";
    }

    protected override string getVietNamText ()
    {
        return "Có ai ở đó không?";
    }

    protected override string getDutchText ()
    {
        return "Is er iemand?";
    }

    protected override string getTurkishText ()
    {
        return "Orda biri var mı ?";
    }
}
