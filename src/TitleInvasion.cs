/// <summary>
/// Returns the Black Knight Invasion title as one constant per language, overriding all twelve
/// BaseLanguageAdapter text hooks. Vietnamese reuses the English title word for word, and the
/// German title has a trailing space, so code that compares titles or measures their width will see
/// that extra character. Nothing is formatted or cached; each call returns its literal.
/// </summary>
public class TitleInvasion : BaseLanguageAdapter {
    protected override string getEnglishText() {
        return "Black Knight Invasion";
    }

    protected override string getSpanishText() {
        return "Invasión del Caballero Negro";
    }

    protected override string getRussianText() {
        return "Нападение Чёрных рыцарей";
    }

    protected override string getItalianText() {
        return "Invasione del Cavaliere Nero";
    }

    protected override string getChineseSimpleText() {
        return "黑骑士入侵";
    }

    protected override string getChineseTradText() {
        return "黑騎士入侵";
    }

    protected override string getJapaneseText() {
        return "黒騎士の襲来";
    }

    protected override string getGermanText() {
        return "Invasion der Black Knight ";
    }

    protected override string getFrenchText() {
        return "Invasion du Chevalier Noir";
    }

    protected override string getVietNamText() {
        return "Black Knight Invasion";
    }

    protected override string getDutchText() {
        return "Zwarte Ridder invasie";
    }

    protected override string getTurkishText() {
        return "Kara Şövalye İstilası";
    }
}
