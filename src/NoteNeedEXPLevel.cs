/*
 * Builds the "need experience level N" note in twelve languages, each using string.Format with a
 * single level number passed to the constructor.
 */
using UnityEngine;

public class NoteNeedEXPLevel : BaseLanguageAdapter
{
    /// <summary>
    /// The experience level inserted at {0}; it is fixed once the object is built.
    /// </summary>
    private int b;

    public NoteNeedEXPLevel(int b)
    {
        this.b = b;
    }
    protected override string getSpanishText()
    {
        // For example, new NoteNeedEXPLevel(7) gives "You need to reach Experience level 7" in
        // English. The Vietnamese and Turkish templates also place the number in the sentence, but
        // with shorter wording.
        return string.Format("Necesita alcanzar el nivel {0} de experiencia", b);
    }
    protected override string getRussianText()
    {
        return string.Format("ваш Опыт должен достичь Уровня {0}", b);
    }
    protected override string getEnglishText()
    {
        return string.Format("You need to reach Experience level {0}", b);
    }
    protected override string getItalianText()
    {
        return string.Format("Hai bisogno di Livello {0} di Esperienza", b);
    }
    protected override string getChineseSimpleText()
    {
        return string.Format("您需要达到体验级别{0}", b);
    }
    protected override string getChineseTradText()
    {
        return string.Format("您需要達到體驗級別{0}", b);
    }
    protected override string getJapaneseText()
    {
        return string.Format("経験値レベル{0}に到達する必要があります", b);
    }
    protected override string getGermanText()
    {
        return string.Format("Du musst Erfahrungslevel {0} erreichen ", b);
    }
    protected override string getFrenchText()
    {
        return string.Format(" Vous devez atteindre le niveau d'expérience {0}", b);
    }
    protected override string getVietNamText()
    {
        return string.Format("Bạn cần đạt level {0}", b);
    }
    protected override string getDutchText()
    {
        return string.Format("je moet ervaringsniveau {0} bereiken", b);
    }
    protected override string getTurkishText()
    {
        return string.Format("{0} seviye olman gerek", b);
    }
}
