/*
 * Holds a one-sentence instruction, in twelve languages, telling the player to press the button
 * below to reload the game. Each override returns a complete sentence with no {0} slot, unlike the
 * rune templates, so no string.Format step is needed.
 */
using UnityEngine;

public class NoteReloadLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Click the button below to reload the game";
    }

    protected override string getSpanishText()
    {
        return "Haz click en el botón debajo para cargar nuevamente el juego";
    }

    protected override string getRussianText()
    {
        return "Нажмите на кнопку для перезагрузки игры";
    }

    protected override string getItalianText ()
    {
        return "Clicca il pulsante qui sotto per ricaricare il gioco";
    }

    protected override string getChineseSimpleText ()
    {
        // Simplified and Traditional Chinese carry the same sentence in the two character forms,
        // and each is returned as its own constant.
        return "点击下面的按钮重新加载游戏";
    }

    protected override string getChineseTradText ()
    {
        return "點擊下面的按鈕重新加載遊戲";
    }

    protected override string getJapaneseText ()
    {
        return "ボタンを押してゲームを再開してください";
    }

    protected override string getGermanText ()
    {
        return "Klicke auf die Schaltfläche unten, um das Spiel neu zu laden ";
    }

    protected override string getFrenchText ()
    {
        return "Cliquez sur le bouton ci-dessous pour recharger le jeu";
    }

    protected override string getVietNamText ()
    {
        return "Nhấn vào nút bên dưới để tại lại game";
    }

    protected override string getDutchText ()
    {
        return "Klik op de knop hieronder om het spel te herladen";
    }

    protected override string getTurkishText ()
    {
        return "Oyunu yenilemek için aşağıdaki tuşa basın";
    }
}
