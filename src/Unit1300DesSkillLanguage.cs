/*
 * Builds the berserk skill description in twelve languages from two battle constants. Each text
 * method calls setData first, which refreshes both fields, and then formats them into a translated
 * template. {0} is the health-loss threshold as a percentage and {1} is the damage multiplier.
 * setData is public here, so a caller can also fill the fields without producing any text.
 */
using UnityEngine;

public class Unit1300DesSkillLanguage : BaseLanguageAdapter
{
    public Unit1300DesSkillLanguage()
    {
    }

    /// <summary>
    /// Threshold in percent: "Berserker Bonus Damage" times 100, so 0.5 becomes 50 and the English
    /// text reads "more than 50%".
    /// </summary>
    private float hpRemainPercentCondition;
    /// <summary>
    /// One is added to the constant rather than scaling it by 100, so 0.5 gives 1.5 and the text
    /// reads "x1.5".
    /// </summary>
    private float amplifyingOutgoingDamageRate;

    /// <summary>
    /// Must run before any template is formatted. Every getter calls it, so the values reflect the
    /// constants at the time of the call.
    /// </summary>
    public void setData()
    {
        hpRemainPercentCondition = BattleConstant.getFloat("Berserker Bonus Damage") * 100;
        amplifyingOutgoingDamageRate = BattleConstant.getFloat("AODR 1300") + 1;
    }

    protected override string getSpanishText()
    {
        setData();
        return string.Format(
            "La bestia se vuelve loca después de perder más del {0}% de su salud, causando daño extra con su ataque (Daño x{1}).",
            hpRemainPercentCondition, amplifyingOutgoingDamageRate);
    }

    protected override string getRussianText()
    {
        setData();
        return string.Format(
            "Потеряв более {0}% здоровья, дикарь начинает наносить своими атаками дополнительный урон (x{1} урона)",
            hpRemainPercentCondition, amplifyingOutgoingDamageRate);
    }

    protected override string getEnglishText()
    {
        setData();
        return string.Format(
            "Brute goes berserk after losing more than {0}% of his health, causing extra damage with his attack (x{1} Damage)",
            hpRemainPercentCondition, amplifyingOutgoingDamageRate);
    }

    protected override string getItalianText()
    {
        setData();
        return string.Format(
            "I Bruti diventano frenetici dopo aver perso più del {0}% della salute, causando danni aggiuntivi con il proprio attacco (Danni x{1})",
            hpRemainPercentCondition, amplifyingOutgoingDamageRate);
    }

    protected override string getChineseSimpleText()
    {
        setData();
        return string.Format("狂人的健康在{0}％之下时会发疯，\n造成额外的伤害（x{1}伤害）", hpRemainPercentCondition,
            amplifyingOutgoingDamageRate);
    }

    protected override string getChineseTradText()
    {
        setData();
        return string.Format("狂人的健康在{0}％之下時會發瘋，\n造成額外的傷害（x{1}傷害）", hpRemainPercentCondition,
            amplifyingOutgoingDamageRate);
    }

    protected override string getJapaneseText()
    {
        setData();
        // Japanese passes only the threshold and its template has no {1}, so the multiplier does
        // not appear in this text.
        return string.Format("体力を{0}%以上失ったあと、ブルートはバーサーク状態になり、\n攻撃時に追加ダメージを与える", hpRemainPercentCondition);
    }

    protected override string getGermanText()
    {
        setData();
        return string.Format(
            "Die Bestie wird zum Berserker, wenn sie mehr als {0}% ihres Lebens verliert, und verursacht zusätzlichen Schaden mit ihrem Angriff (x{1} Schaden)",
            hpRemainPercentCondition, amplifyingOutgoingDamageRate);
    }

    protected override string getFrenchText()
    {
        setData();
        return string.Format(
            "La brute devient folle après avoir perdu plus de {0}% de sa santé, causant des dommages supplémentaires avec son attaque (x{1} Dommages)",
            hpRemainPercentCondition, amplifyingOutgoingDamageRate);
    }

    protected override string getVietNamText()
    {
        setData();
        return string.Format(
            "Brute nổi điên sau khi mất hơn {0}% HP của mình, gây thêm sát thương khi tấn công (x {1} Sát thương)",
            hpRemainPercentCondition, amplifyingOutgoingDamageRate);
    }

    protected override string getDutchText()
    {
        setData();
        return string.Format(
            "Bruut gaat uit zijn dak nadat hij meer dan {0}% van zijn gezondheid verloren heeft, en veroorzaakt extra schade met zijn aanval (x{1} Damage)",
            hpRemainPercentCondition, amplifyingOutgoingDamageRate);
    }

    protected override string getTurkishText()
    {
        setData();
        // Turkish places the percent sign before {0} and the multiplier before "x", reading "(1.5x
        // hasar)" for the example.
        return string.Format("Canavar canının %{0}'inden fazlasını kaybettiğinde çılgına döner, saldırıları fazladan hasar verir ({1}x hasar)",
            hpRemainPercentCondition, amplifyingOutgoingDamageRate);
    }
}
