/*
 * Supplies the summon button label as one hard-coded string per language. Unlike the elite-name
 * adapters, this class also overrides Dutch and Turkish.
 */
using UnityEngine;

public class TextSummon :BaseLanguageAdapter {
    protected override string getEnglishText() {
        return "Summon";
    }    
    
    protected override string getSpanishText() {
        return "Mejorar";
    }

    protected override string getRussianText() {
        return "Улучшить";
    }    
    
    protected override string getItalianText() {
        return "Aggiorna";
    }
    
    protected override string getChineseSimpleText() {
        return "升级";
    }
    
    protected override string getChineseTradText() {
        return "升級";
    }
    
    protected override string getJapaneseText() {
        return "アップグレード";
    }    
    
    protected override string getGermanText() {
        return "Verbessern";
    }    
    
    protected override string getFrenchText() {
        return "Améliorer";
    }
    
    protected override string getVietNamText() {
        return "Triệu hồi";
    }

    protected override string getDutchText() {
        return "Upgrade";
    }

    protected override string getTurkishText() {
        return "Geliştir";
    }
}
