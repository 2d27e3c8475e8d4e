/*
 * Gives the localized "Change" label used by ChangeEnemyButton. Each override returns the text for
 * one language, BaseLanguageAdapter chooses which override to call, and ChangeEnemyButton.setData
 * writes getText into its label.
 */
using UnityEngine;

public class ChangeLanguage : BaseLanguageAdapter {

    protected override string getEnglishText()
    {
        return "Change";
    }

    protected override string getSpanishText()
    {
        return "Cambiar";
    }

    protected override string getRussianText()
    {
        return "Сменить";
    }

    protected override string getItalianText()
    {
        return "Cambia";
    }

    protected override string getChineseSimpleText()
    {
        return "改变";
    }

    protected override string getChineseTradText()
    {
        return "改變";
    }

    protected override string getJapaneseText()
    {
        return "変更";
    }

    protected override string getGermanText()
    {
        return "Wechseln";
    }

    protected override string getFrenchText()
    {
        return "Changer";
    }

    protected override string getVietNamText()
    {
        return "Đổi";
    }

    protected override string getTurkishText()
    {
        return "Değiştir";
    }

    protected override string getDutchText()
    {
        return "verandering";
    }
}
