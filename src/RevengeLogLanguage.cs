/*
 * Provides the localized heading for the revenge log as one fixed string per language through
 * BaseLanguageAdapter overrides. WorldMapActivityDialog writes the getText result into its title
 * each time it is enabled.
 */
using UnityEngine;

public class RevengeLogLanguage : BaseLanguageAdapter {
    public RevengeLogLanguage() {
    }
    /// <summary>
    /// The English label; each other override returns the same heading in one language.
    /// </summary>
    protected override string getEnglishText() {
        return "Revenge Log";
    }

    protected override string getSpanishText() {
        return "Registro de venganza";
    }

    protected override string getRussianText() {
        return "Журнал Обороны";
    }

    protected override string getItalianText() {
        return "Log di vendetta";
    }

    protected override string getChineseSimpleText() {
        return "复仇日志";
    }

    protected override string getChineseTradText() {
        return "復仇日誌";
    }

    protected override string getJapaneseText() {
        return "復讐のログ";
    }

    protected override string getGermanText() {
        return "Rache-Log";
    }

    protected override string getFrenchText() {
        return "Journal de la vengeance";
    }

    protected override string getVietNamText() {
        return "Nhật kí báo thù";
    }

    protected override string getDutchText() {
        return "Wraak Log";
    }

    protected override string getTurkishText() {
        return "İntikam günlüğü";
    }
}
