/// <summary>
/// Gives the descriptive note for the invasion event: helping the King fend off the Black Knight's
/// invasion in return for rewards. Each of the twelve overrides of BaseLanguageAdapter returns one
/// constant sentence, with no placeholders and no shared state. Only the French sentence ends with
/// a full stop and the Japanese one with a full-width exclamation mark, so a layout that appends
/// punctuation or further text must handle both endings. The German and Vietnamese versions keep
/// the English name Black Knight, while the others translate it.
/// </summary>
public class NoteInvasion : BaseLanguageAdapter {
    protected override string getEnglishText() {
        return "Help the King defend against the Black Knight's Invasion and receive valuable rewards";
    }

    protected override string getSpanishText() {
        return "Ayuda al rey a defenderse contra la invasión de Caballero Negro y recibe valiosas recompensas";
    }

    protected override string getRussianText() {
        return "Помогите Королю защититься от нападения Чёрных рыцарей и получите ценную награду";
    }

    protected override string getItalianText() {
        return "Aiuta il Re a Difendersi dall'Invasione del Cavaliere Nero e ottieni preziose ricompense";
    }

    protected override string getChineseSimpleText() {
        return "帮助国王防守黑骑士入侵，并获得宝贵的";
    }

    protected override string getChineseTradText() {
        return "幫助國王防守黑騎士入侵，並獲得寶貴的";
    }

    protected override string getJapaneseText() {
        return "王を助け、黒騎士からの襲撃に対抗して、価値ある報酬をゲットしよう！";
    }

    protected override string getGermanText() {
        return "Helfe dem König, sich gegen die Invasion der Black Knight zu verteidigen und erhalte wertvolle Belohnungen";
    }

    protected override string getFrenchText() {
        return "Aidez le Roi à se défendre contre l'Invasion du Chevalier Noir et recevez de précieuses récompenses.";
    }

    protected override string getVietNamText() {
        return "Giúp vua bảo vệ chống lại Cuộc xâm lược của Black Knight's Invasion và nhận được phần thưởng có giá trị";
    }

    protected override string getDutchText() {
        return "Help de Koning met het verdedigen tegen de invasie van de Zwarte Ridders en verdien waardevolle beloningen";
    }

    protected override string getTurkishText() {
        return "Kara Şövalye'nin İstilasına karşı Kral'a yardım et ve değerli ödüller kazan";
    }
}
