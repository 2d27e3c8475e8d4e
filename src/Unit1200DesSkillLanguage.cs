/*
 * Builds the shield skill description in twelve languages, each filled from two battle constants.
 * Every text method first calls setData, which reads the constants into the two fields, and then
 * formats them into a translated template. The fields only hold meaningful values after a getter
 * has run, and each call picks up whatever the constants hold at that moment. {0} is the damage
 * reduction as a percentage and {1} is the number of attacks it covers.
 */
using UnityEngine;

public class Unit1200DesSkillLanguage: BaseLanguageAdapter
{
    /// <summary>
    /// Percentage form of "Block Reduce Multi": a multiplier of 0.25 is stored as 25 and the text
    /// shows "25%".
    /// </summary>
    private float reducingIncomingDamagerate;
    /// <summary>
    /// Count of attacks, read as an int from "Block Count" and shown unchanged in {1}.
    /// </summary>
    private int quantityShield;

    public Unit1200DesSkillLanguage()
    {
    }

    /// <summary>
    /// Scales the multiplier by 100 so the templates can put a percent sign straight after the
    /// number. Both fields are overwritten on every call, so nothing is cached between getters.
    /// </summary>
    private void setData()
    {
        reducingIncomingDamagerate = BattleConstant.getFloat("Block Reduce Multi") * 100;
        quantityShield = BattleConstant.getInt("Block Count");
    }

    protected override string getSpanishText()
    {
        setData();
        return string.Format(
            "El escudo del Guardián reduce el {0}% del daño de los {1} primeros ataques hacia él",
            reducingIncomingDamagerate, quantityShield);
    }

    protected override string getRussianText()
    {
        setData();
        // Russian puts {1} before {0} in the sentence, but the argument order stays the same
        // because the placeholders are indexed.
        return string.Format("Щит снижает урон от первых {1} атак на {0}%.", reducingIncomingDamagerate, quantityShield);
    }

    protected override string getEnglishText()
    {
        setData();
        return string.Format("Guardian's shield reduces {0}% damage of the first {1} attacks on him.",
            reducingIncomingDamagerate, quantityShield);
    }

    protected override string getItalianText()
    {
        setData();
        return string.Format(
            "Lo scudo del Guardiano riduce del {0}% i danni dei primi {1} attacchi che gli vengono sferrati.",
            reducingIncomingDamagerate, quantityShield);
    }

    protected override string getChineseSimpleText()
    {
        setData();
        // The Chinese and Japanese templates embed a line break before the attack count, so the
        // text is split over two lines.
        return string.Format("卫报的盾牌减少了对他的前{1}\n次攻击的{0}％的伤害。", reducingIncomingDamagerate, quantityShield);
    }

    protected override string getChineseTradText()
    {
        setData();
        return string.Format("衛報的盾牌減少了對他的前{1}\n次攻擊的{0}％的傷害", reducingIncomingDamagerate, quantityShield);
    }

    protected override string getJapaneseText()
    {
        setData();
        return string.Format("守護者のシールドはそれに与えられる最初の{1}\n回の攻撃ダメージを{0}%軽減する",
            reducingIncomingDamagerate, quantityShield);
    }

    protected override string getGermanText()
    {
        setData();
        return string.Format("Das Schild des Wächters reduziert den Schaden der ersten {1} Angriffe auf ihn um {0}%.",
            reducingIncomingDamagerate, quantityShield);
    }

    protected override string getFrenchText()
    {
        setData();
        return string.Format("Le bouclier du Gardien réduit de {0}% les dégâts des {1} premières attaques sur lui.",
            reducingIncomingDamagerate, quantityShield);
    }

    protected override string getVietNamText()
    {
        setData();
        return string.Format("Guardian có lá chắn giúp giảm {0}% thiệt hại cho {1} đòn tấn công đầu tiên.",
            reducingIncomingDamagerate, quantityShield);
    }

    protected override string getDutchText()
    {
        setData();
        return string.Format("Verdedigers schild vermindert {0}% schade van de eerste {1} aanvallen op hem.",
            reducingIncomingDamagerate, quantityShield);
    }

    protected override string getTurkishText()
    {
        setData();
        // Turkish writes the percent sign before the number, giving "%25" for the example value.
        return string.Format("Muhafız'ın kalkanı ilk {1} saldırının hasarını %{0} azaltır.", reducingIncomingDamagerate,
            quantityShield);
    }
}
