/// <summary>
/// Returns a one-sentence description of raiding a transport airship for power stones, with a
/// separate literal for each of the twelve languages that BaseLanguageAdapter exposes as
/// overridable hooks. The methods hold no state and take no arguments, so which language is shown
/// depends entirely on which hook the base class calls. Lengths differ widely between languages,
/// from the short Chinese texts to the long Italian one, so any text box that shows this note has
/// to fit the longest version. None of the strings has a format placeholder, so no values are
/// inserted.
/// </summary>
public class NoteExpeditionLanguage : BaseLanguageAdapter {
    protected override string getEnglishText() {
        return "Raid Black Knight's Transport Airship to claim precious power stone";
    }

    protected override string getSpanishText() {
        return "Saquea la nave de transporte del Caballero Negro para reclamar valiosas piedras de poder";
    }

    protected override string getRussianText() {
        return "Атакуйте транспортный корабль Чёрных рыцарей, чтобы заполучить драгоценные камни силы";
    }

    protected override string getItalianText() {
        return "Fai un raid alla Nave Aerea da Trasporto del Cavaliere Nero per reclamare preziose pietre di potenza";
    }

    protected override string getChineseSimpleText() {
        return "突袭黑骑士运输飞艇索赔电力石";
    }

    protected override string getChineseTradText() {
        return "突襲黑騎士運輸飛艇索賠電力石";
    }

    protected override string getJapaneseText() {
        return "黒騎士の輸送機をね襲撃し、貴重なパワーストーンをゲットしよう！";
    }

    protected override string getGermanText() {
        return "Plündere die Transport-Luftschiffe der Black Knight, um wertvolle Macht-Steine zu erobern.";
    }

    protected override string getFrenchText() {
        return "Envahissez le Vaisseau du Chevalier Noir pour récupérer de précieuses pierres de puissance";
    }

    protected override string getVietNamText() {
        return "Cướp tàu vận chuyển của Black Knight sẽ lấy được PowerStone";
    }

    protected override string getDutchText() {
        return "Val het transport schip van de Zwarte Ridders aan om waardevolle krachtstenen te claimen";
    }

    protected override string getTurkishText() {
        return "Değerli güç taşlarını elde etmek için Kara Şövalye'nin Nakliye Zeplinlerini yağmala";
    }
}
