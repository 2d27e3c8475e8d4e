/*
 * Provides the label for a reload-game button in twelve languages; each override returns a short
 * phrase with no {0} slot, so it can be assigned to a Text as it is.
 */
using UnityEngine;

public class ReloadLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Reload game";
    }

    protected override string getSpanishText()
    {
        return "volver a cargar el juego";
    }

    protected override string getRussianText()
    {
        return "Перезагрузить игру";
    }

    protected override string getItalianText ()
    {
        return "Ricarica gioco";
    }

    /// <summary>
    /// Simplified and Traditional Chinese hold the same phrase in the two character forms, and each
    /// is returned as its own constant.
    /// </summary>
    protected override string getChineseSimpleText ()
    {
        return "重新加载游戏";
    }

    protected override string getChineseTradText ()
    {
        return "重新加載遊戲";
    }

    protected override string getJapaneseText ()
    {
        return "ゲームを再開";
    }

    protected override string getGermanText ()
    {
        return "Spiel neu laden";
    }

    protected override string getFrenchText ()
    {
        return "Recharger le jeu";
    }

    protected override string getVietNamText ()
    {
        return "Tải lại game";
    }

    protected override string getDutchText ()
    {
        return "Herlaad spel";
    }

    protected override string getTurkishText ()
    {
        return "Oyunu yenile";
    }
}
