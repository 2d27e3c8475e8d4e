/*
 * Provides the title for building a new academy at level 1, in twelve languages. The academy
 * adapter uses it only when the building level is 0; at higher levels it uses TitleUpgradeAcademy
 * instead.
 */
using UnityEngine;

public class TitleBuildAcademy : BaseLanguageAdapter
{
    /// <summary>
    /// The level 1 is written directly into each string rather than formatted in; the Turkish text
    /// does not include it.
    /// </summary>
    protected override string getSpanishText()
    {
        return "Construir academia de nivel 1";
    }
    protected override string getRussianText()
    {
        return "Построить Академию Уровня 1";
    }
    protected override string getEnglishText()
    {
        return "Build Academy Level 1";
    }
    protected override string getItalianText()
    {
        return "Costruisci L'Accademia al Livello 1";
    }
    protected override string getChineseSimpleText()
    {
        return "建立学院到1级";
    }
    protected override string getChineseTradText()
    {
        return "建立學院到1級";
    }
    protected override string getJapaneseText()
    {
        return "アカデミー レベル1を作る";
    }
    protected override string getGermanText()
    {
        return "Baue Akademie Level 1";
    }
    protected override string getFrenchText()
    {
        return "Construire Académie au niveau 1";
    }
    protected override string getVietNamText()
    {
        return "Xây dựng học viện level 1";
    }
    protected override string getDutchText()
    {
        return "Bouw Academie naar niveau 1";
    }
    protected override string getTurkishText()
    {
        return "Akademiyi inşa et";
    }
}
