/// <summary>
/// Supplies the note about helping the Elf princess against a Blood Elf invasion for rewards, as
/// fixed text in twelve languages. Each method overrides one BaseLanguageAdapter hook and returns
/// its literal unchanged, reading no state and taking no input. The German and Vietnamese strings
/// end in a trailing space and the French one in a full stop, so code that compares, trims or
/// concatenates these notes should expect the endings to differ between languages. No string has a
/// format placeholder, so the note reads the same on every call.
/// </summary>
public class NoteRuinsLanguage : BaseLanguageAdapter {
    protected override string getEnglishText() {
        return "Help the Elf princess against the Blood Elf's Invasion and receive valuable rewards";
    }

    protected override string getSpanishText() {
        return "Ayuda al Principe Elfo a defenderse contra la invasión del Elfo Sangriento y recibe valiosas recompensas";
    }

    protected override string getRussianText() {
        return "Помогите эльфийской принцессе защититься от нападения Кровавых эльфов и получите ценную награду";
    }

    protected override string getItalianText() {
        return "Aiuta la principessa Elf contro l'Invasione dell'Elf Sangue e ottieni preziose ricompense";
    }

    protected override string getChineseSimpleText() {
        return "帮助精灵公主反对血精灵入侵，并获得宝贵的回报";
    }

    protected override string getChineseTradText() {
        return "幫助精靈公主反對血精靈入侵，並獲得寶貴的回報";
    }

    protected override string getJapaneseText() {
        return "ブラッドエルフの侵略から、エルフの王女を守り、価値ある報酬を手に入れよう！";
    }

    protected override string getGermanText() {
        return "Helfe der Elfenprinzessin sich gegen die Invasion der Blutelfen zu verteidigen und erhalte wertvolle Belohnungen ";
    }

    protected override string getFrenchText() {
        return "Aidez la Princesse Elfe à lutter contre l'invasion des Elfes de Sang et recevez de précieuses récompenses.";
    }

    protected override string getVietNamText() {
        return "Trợ giúp công chúa Elf chống lại Cuộc xâm lược của Blood Elf và nhận được những phần thưởng có giá trị ";
    }

    protected override string getDutchText() {
        return "Help de Elven princes tegen de invasie van bloed Elven en ontvang waardevolle beloningen";
    }

    protected override string getTurkishText() {
        return "Kan Elf'inin İstilasına karşı Elf prensesine yardım et ve değerli ödüller kazan";
    }
}
