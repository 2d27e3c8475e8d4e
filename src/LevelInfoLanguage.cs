/*
 * Builds the experience-progress text by inserting the stored current and required experience into
 * a per-language template. The constructor takes both numbers, and all twelve overrides format
 * with xp as {0} and nextXp as {1}, so the counts appear in whichever order a template places
 * them.
 */
using UnityEngine;

public class LevelInfoLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Both counts are plain ints set once by the constructor, and the class does not check whether
    /// xp is larger than nextXp.
    /// </summary>
    private int xp     = 0;
    private int nextXp = 0;

    public LevelInfoLanguage(int xp, int nextXp)
    {
        this.xp     = xp;
        this.nextXp = nextXp;
    }

    protected override string getEnglishText()
    {
        // For xp 120 and nextXp 500, the first line reads "Experience to next Level 120/500" and
        // the hint follows on a second line.
        return string.Format("Experience to next Level {0}/{1}\nEarn Experience Point at the Academy or with building construction and upgrades", xp, nextXp);
    }

    protected override string getSpanishText ()
    {
        return string.Format("Experiencia para el próximo nivel {0}/{1}\nObtén puntos de experiencia en la Academia o mediante construcciones y mejoras", xp, nextXp);
    }

    protected override string getRussianText ()
    {
        return string.Format("Опыт до следующего уровня {0}/{1}\nОчки опыта можно заработать в Академии, а также, строя и улучшая здания", xp, nextXp);
    }

    protected override string getItalianText ()
    {
        return string.Format("Passa al livello successivo {0}/{1}\nGuadagna Punti Esperienza nell'Accademia o con la costruzione di un edificio ed aumenta di livello", xp, nextXp);
    }

    protected override string getChineseSimpleText ()
    {
        // Simplified Chinese formats the pair with a fraction word instead of a slash, which
        // names nextXp before xp.
        return string.Format("经验到下一级{1}分之{0}\n在学院获得经验值，或进行建筑施工和升级", xp, nextXp);
    }

    protected override string getChineseTradText ()
    {
        // Traditional Chinese keeps the slash form, so xp is printed before nextXp, unlike the
        // Simplified version.
        return string.Format("經驗到下一級{0}/{1}\n在學院獲得經驗值，或進行建築施工和升級", xp, nextXp);
    }

    protected override string getJapaneseText ()
    {
        return string.Format("次のレベルまでの経験値 {0}/{1}\nアカデミーで、または、建物の建設とアップグレードで、経験値を獲得しましょう", xp, nextXp);
    }

    protected override string getGermanText ()
    {
        return string.Format("Erfahrung bis zum nächsten Level {0}/{1}\nSammle Erfahrungspunkte in der Akademie oder durch den Bau oder die Verbesserung von Gebäuden ", xp, nextXp);
    }

    protected override string getFrenchText ()
    {
        return string.Format("Expérience au niveau suivant {0}/{1}\nGagnez des Points d'Expérience à l'Académie ou lors de la construction et des améliorations de bâtiments.", xp, nextXp);
    }

    protected override string getVietNamText ()
    {
        // The concatenation produces "120 / 500 " followed by a newline and a space. The first
        // line therefore ends with a space, and the second begins with one.
        return string.Format("Kinh nghiệm đến Cấp tiếp theo {0} / {1} " + "\n " +  "Kinh nghiệm có được từ Học viện hoặc với việc xây dựng và nâng cấp tòa nhà", xp, nextXp);
    }

    protected override string getDutchText ()
    {
        return string.Format("Ervaring naar het volgende niveau{0} / {1} " + "\n " +  "Verdien ervaringspunten aan de Academie of met bouwconstructies en upgrades", xp, nextXp);
    }

    protected override string getTurkishText ()
    {
        // The Turkish text is built the same way as the Vietnamese one, so its break is surrounded
        // by the same spaces, while the count itself uses the compact "120/500" form.
        return string.Format("Bir dahaki Seviye için gereken Deneyim {0}/{1} " + "\n " +  "Akademi veya inşaat ve geliştirme ile Deneyim Puanı kazan", xp, nextXp);
    }
}
