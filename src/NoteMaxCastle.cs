/*
 * Provides the note that the castle has reached its maximum level, in twelve languages. The
 * academy adapter's getNote returns this text first, before any other note, once the building
 * level minus one reaches the configured maximum HQ level.
 */
using UnityEngine;

public class NoteMaxCastle : BaseLanguageAdapter
{
    /// <summary>
    /// Each override returns a fixed string and uses no building data, so the note never shows the
    /// level number.
    /// </summary>
    protected override string getSpanishText()
    {
        return "Haz alcanzado el nivel máx.";
    }
    protected override string getRussianText()
    {
        return "Ваш Замок достиг максимального Уровня";
    }
    protected override string getEnglishText()
    {
        return "You reached Max Castle Level";
    }
    protected override string getItalianText()
    {
        return "Hai raggiunto il massimo Livello del Castello";
    }
    protected override string getChineseSimpleText()
    {
        return "你到达马克斯城堡级别";
    }
    protected override string getChineseTradText()
    {
        return "你到達馬克斯城堡級別";
    }
    protected override string getJapaneseText()
    {
        return "城塞の最大レベルに到達しました";
    }
    protected override string getGermanText()
    {
        return "Du hast Max Schloss Level erreicht";
    }
    protected override string getFrenchText()
    {
        return "Vous avez atteint le Niveau Max du Château";
    }
    protected override string getVietNamText()
    {
        return "Lâu đài của bạn đã  đạt level cao nhất";
    }
    protected override string getDutchText()
    {
        return "U bereikte Max kasteel Level";
    }
    protected override string getTurkishText()
    {
        return "Azami Kale Seviyesine ulaştın";
    }
}
