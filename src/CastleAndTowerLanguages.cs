/*
 * Supplies localized UI strings for castle-level and tower screens. Each class extends
 * BaseLanguageAdapter and overrides one protected getter per language, returning a fixed phrase.
 * Only NoteCastleLvUnlock carries state: a level number given at construction and spliced into
 * every one of its strings. Languages a class does not override, such as Turkish in
 * CastleLVLanguage or Vietnamese, Dutch and Turkish in NoteRuneTowerLanguage, get whatever text
 * BaseLanguageAdapter itself returns.
 */
using UnityEngine;

/// <summary>
/// This caption contains no level number and, unlike NoteCastleLvUnlock, takes no constructor
/// argument.
/// </summary>
public class CastleLVLanguage : BaseLanguageAdapter {



    protected override string getSpanishText() {
        return "Castillo Nivel";
    }

    protected override string getRussianText() {
        return "Замок Уровень";
    }

    protected override string getEnglishText() {
        return "Castle Level";
    }

    protected override string getItalianText() {
        return "Castello Livello";
    }

    protected override string getChineseSimpleText() {
        return "城堡级";
    }

    protected override string getChineseTradText() {
        return "級城堡";
    }

    protected override string getJapaneseText() {
        return "城塞 レベル";
    }

    protected override string getGermanText() {
        return "Schloss Level";
    }

    protected override string getFrenchText() {
        return "Château Niveau ";
    }

    protected override string getVietNamText() {
        return "Lâu Đài Level";
    }

    protected override string getDutchText()
    {
        return "Kasteel level";
    }
}

/// <summary>
/// Builds an unlock-requirement message for a given castle level. Each getter concatenates b into
/// its own word order, so the number lands at the start, in the middle or at the end depending on
/// the language.
/// </summary>
public class NoteCastleLvUnlock : BaseLanguageAdapter {
    /// <summary>
    /// Castle level required for the unlock, fixed once by the constructor and read by every
    /// getter.
    /// </summary>
    int b;
    public NoteCastleLvUnlock(int b) {
        this.b = b;
    }

    protected override string getSpanishText() {
        return "Castillo nivel "+b+" \n por desbloquear";
    }

    protected override string getRussianText() {
        // Here the number comes last, right after the abbreviation, with the line break placed
        // before it.
        return "Для разблокировки \n требуется Замок Ур."+b;
    }

    protected override string getEnglishText() {
        // With b = 5 this yields "Castle Level 5 \n To Unlock", and the \n splits it across two
        // lines of the label.
        return "Castle Level "+b+" \n To Unlock";
    }

    protected override string getItalianText() {
        return "Necessatio Castello al \n Livello "+b+" per Sbloccare";
    }

    protected override string getChineseSimpleText() {
        // Both Chinese forms put b first and contain no line break, so they render on a single
        // line.
        return b+"号城堡解锁";
    }

    protected override string getChineseTradText() {
        return b + "號城堡解鎖";
    }

    protected override string getJapaneseText() {
        return "城塞 レベル"+b+"\nでロック解除";
    }

    protected override string getGermanText() {
        return "Schloss Level "+b+" \n um freizuschalten";
    }

    protected override string getFrenchText() {
        return "Château Niveau "+b+" \npour Déverouiller";
    }

    protected override string getVietNamText() {
        return "Lâu đài Level "+b+" \n sẽ mở";
    }

    protected override string getDutchText()
    {
        return "Kasteel level "+b+"\n on te gebruiken";
    }

    protected override string getTurkishText()
    {
        return "Kilidi açmak için "+b+" \n Seviye Kale gerekir";
    }
}

/// <summary>
/// Each string starts with a note label followed by \n, so the label sits on its own line above the
/// hint.
/// </summary>
public class NoteRuneTowerLanguage : BaseLanguageAdapter {
    protected override string getSpanishText() {
        return "Nota: \n Desplegar runas poderosas forma gemas de misterio para habilitar la torre";
    }

    protected override string getRussianText()
    {
        // The two literals joined with + give the same text as one literal would.
        return "Примечание:\n "+" используйте могущественные руны таинственных камней для усиления башен ";
    }

    protected override string getEnglishText() {
        // The four literals join into one sentence that ends "...from mystery gems to empower
        // Tower".
        return "Note :\n Deploy powerful runes " +"from mystery gems"+" to empower"+ " Tower";
    }

    protected override string getItalianText() {
        return "Nota:\n Schiera rune potenti per formare gemme misteriose che potenziano la Torre";
    }

    protected override string getChineseSimpleText() {
        return "注意：\n 从神秘的宝石部署强大的符文来授权塔";
    }

    protected override string getChineseTradText() {
        return "注意：\n 從神秘的寶石部署強大的符文來授權塔";
    }

    protected override string getJapaneseText()
    {
        return "ヒント：\nジェムの力でルーンを解き放ち、扉を強化することができます";
    }

    protected override string getGermanText() {
        return "Hinweis:\n Setze mächtige Runen aus mystischen Edelsteinen ein, um die turm zu stärken.";
    }

    protected override string getFrenchText() {
        return "Remarque :\n Déployez de puissantes runes pour former des pierres précieuses mystérieuses afin de rendre la Tour plus puissante.";
    }
}

/// <summary>
/// Like NoteCastleLvUnlock, this overrides all twelve language getters used in this file, Turkish
/// included.
/// </summary>
public class TitleChooseTower : BaseLanguageAdapter {
    protected override string getSpanishText() {
        return "Escoger torre";
    }

    protected override string getRussianText()
    {
        return "Выберите башню";
    }

    protected override string getEnglishText() {
        return "Choose Tower";
    }

    protected override string getItalianText() {
        return "Scegli una Torre";
    }

    protected override string getChineseSimpleText() {
        return "选择塔";
    }

    protected override string getChineseTradText() {
        return "選擇塔";
    }

    protected override string getJapaneseText() {
        return "タワーの選択";
    }

    protected override string getGermanText() {
        return "Turm wählen";
    }

    protected override string getFrenchText() {
        return "Choisir une Tour";
    }

    protected override string getVietNamText() {
        return "Chọn Trụ";
    }

    protected override string getDutchText()
    {
        return "Kies toren";
    }

    protected override string getTurkishText()
    {
        return "Kuleyi seç";
    }


}
