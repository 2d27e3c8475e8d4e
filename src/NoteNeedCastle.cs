/*
 * Builds the "need castle level N" note in twelve languages by inserting a single stored level
 * number into each translation with string.Format. The academy adapter passes the building's
 * required castle level when the building cannot yet be upgraded.
 */
using UnityEngine;

public class NoteNeedCastle : BaseLanguageAdapter
{
    /// <summary>
    /// The castle level inserted at {0}; it is set once in the constructor and never changed.
    /// </summary>
    private int b;
    public NoteNeedCastle(int b)
    {
        this.b = b;
    }
    protected override string getSpanishText()
    {
        // For example, new NoteNeedCastle(5) gives "You need to reach Castle level 5" in English;
        // the Chinese and Japanese templates place the number inside the sentence.
        return string.Format("Debes alcanzar castillo nivel {0}", b);
    }
    protected override string getRussianText()
    {
        return string.Format("Вам необходим {0} уровень замка", b);
    }
    protected override string getEnglishText()
    {
        return string.Format("You need to reach Castle level {0}", b);
    }
    protected override string getItalianText()
    {
        return string.Format("Devi raggiungere il livello {0} del castello", b);
    }
    protected override string getChineseSimpleText()
    {
        return string.Format("你需要达到{0}级城堡", b);
    }
    protected override string getChineseTradText()
    {
        return string.Format("你需要達到{0}級城堡", b);
    }
    protected override string getJapaneseText()
    {
        return string.Format("城塞のレベルを{0}に上げる必要があります", b);
    }
    protected override string getGermanText()
    {
        return string.Format("Du musst Schloss Level {0} erreichen ", b);
    }
    protected override string getFrenchText()
    {
        return string.Format("Vous devez atteindre le Château niveau {0}", b);
    }
    protected override string getVietNamText()
    {
        return string.Format("Cần đạt cấp lâu đài level {0}", b);
    }
    protected override string getDutchText()
    {
        return string.Format("je moet kasteelniveau {0} bereiken", b);
    }
    protected override string getTurkishText()
    {
        return string.Format(" Kaleyi {0} seviye yapman gerekiyor.", b);
    }
}
