/*
 * Returns fixed Gas Mask descriptions for nine languages, with no constants read and no
 * formatting. Each getter is a single literal, so no setup call is needed and the text never
 * changes at run time.
 */
using UnityEngine;

public class Unit2500DesSkillLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Empty constructor, because the class holds no state.
    /// </summary>
    public Unit2500DesSkillLanguage()
    {
    }
    protected override string getSpanishText()
    {
        return "La máscara de gas protege a los atacantes del desierto del efecto negativo de las tormentas de arena. Ellos cargarán junto con las unidades de vanguardia en la batalla.";
    }

    protected override string getRussianText()
    {
        return "Маска защищает пустынных разбойников во время песчаных бурь. Они участвуют в битве рядом с юнитами авангарда.";
    }

    protected override string getEnglishText()
    {
        return "Gas Mask protects desert raiders from sandstorm's negative effect. They will charge along side with vanguard units in battle.";
    }

    protected override string getItalianText()
    {
        return "La Maschera a Gas protegge gli incursori del deserto dagli effetti negativi delle tempeste di sabbia. Si caricheranno insieme alla unità d'avanguardia in battaglia.";
    }

    protected override string getChineseSimpleText()
    {
        return "防毒面具可以防止沙漠袭击沙尘暴的负面影响。 他们将在战斗中与先锋单位一起收费。";
    }

    protected override string getChineseTradText()
    {
        return "防毒面具可以防止沙漠襲擊沙塵暴的負面影響。他們將在戰鬥中與先鋒單位一起收費。";
    }
    
    protected override string getJapaneseText()
    {
        // The Japanese literal contains a line break, so it is shown over two lines.
        return "ガスマスクは砂嵐の悪影響から着用する者を保護する。\n戦闘では前衛部隊と共に攻め入る";
    }

    protected override string getGermanText()
    {
        return "Die Gasmaske schützt die Wüstenräuber vor dem negativen Effekt des Sandsturms. Sie ziehen zusammen mit Vanguard-Einheiten in die Schlacht.";
    }

    protected override string getFrenchText()
    {
        return "Masque à gaz protège les pilleurs du désert contre les effets négatifs de la tempête de sable. Ils chargeront aux côtés des unités d'avant-garde au combat.";
    }
}
