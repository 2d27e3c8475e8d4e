/*
 * Provides the "Unlock" label in twelve languages as fixed strings, one per override. Callers read
 * the text through getText on the base language adapter.
 */
using UnityEngine;

public class UnlockText : BaseLanguageAdapter
{
    /// <summary>
    /// Each override returns its literal and takes no input.
    /// </summary>
    protected override string getEnglishText()
    {
        return "Unlock";
    }
    protected override string getSpanishText()
    {
        return "Desbloquear";
    }
    protected override string getRussianText()
    {
        return "Разблокировать";
    }
    protected override string getItalianText()
    {
        return "Sblocca";
    }
    protected override string getChineseSimpleText()
    {
        return "解锁";
    }
    protected override string getChineseTradText()
    {
        return "解鎖";
    }
    protected override string getJapaneseText()
    {
        return "ロック解除";
    }
    protected override string getGermanText()
    {
        return "Freischalten";
    }
    protected override string getFrenchText()
    {
        return "Débloquer";
    }
    protected override string getVietNamText()
    {
        return "Mở Khóa";
    }
    protected override string getDutchText()
    {
        return "Ontgrendelen";
    }
    protected override string getTurkishText()
    {
        return "Kilidi açılacaklar";
    }
}
