/*
 * Supplies the localized prompt placed above a resource-for-diamonds offer, with each protected
 * override returning the fixed prompt in one language.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoteSpendDiamond : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Buy the missing resources:";
    }

    protected override string getSpanishText()
    {
        return "Comprar los recursos faltantes:";
    }

    protected override string getRussianText()
    {
        return "Купить недостающие ресурсы:";
    }

    protected override string getItalianText()
    {
        // The Italian, both Chinese, Japanese, French, Dutch and Turkish texts end without a
        // colon, while the English, Spanish, Russian, German and Vietnamese ones end with one, so
        // layout can't rely on it.
        return "Compra risorse mancanti";
    }

    protected override string getChineseSimpleText()
    {
        return "买缺少的资源";
    }

    protected override string getChineseTradText()
    {
        return "買缺少的資源";
    }

    protected override string getJapaneseText()
    {
        return "足りない分を購入で補う";
    }

    protected override string getGermanText()
    {
        return "Die fehlenden Ressourcen kaufen:";
    }

    protected override string getFrenchText()
    {
        return "Acheter les ressources manquantes";
    }

    protected override string getVietNamText()
    {
        return "Mua tài nguyên bị thiếu:";
    }

    protected override string getDutchText()
    {
        return "Koop de resterende middelen";
    }

    protected override string getTurkishText()
    {
        return "Eksik malzemeleri al";
    }
}
