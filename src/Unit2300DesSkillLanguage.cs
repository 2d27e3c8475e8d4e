/*
 * Builds the Voodoo description in twelve languages from three battle values. Each formatted
 * getter calls setData, which reads two rates as percentages and derives maxLimit from a stack
 * count, then passes them as {0}, {1} and {2}. The Japanese getter returns a fixed sentence and
 * skips setData. The three fields are public, so their values can be read once a getter has run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Unit2300DesSkillLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// "Voodoo Boost" times 100, passed as {0} in every formatted template.
    /// </summary>
    public float amplifyingMyOutgoingDamageRate;
    /// <summary>
    /// "Voodoo Reduced" times 100, passed as {1} in every formatted template.
    /// </summary>
    public float reducingTargetOutgoingDamageRate;
    /// <summary>
    /// Cap shown as {2}, derived from the stack count and the boost percentage.
    /// </summary>
    public float maxLimit;

    public Unit2300DesSkillLanguage()
    {
    }

    public void setData()
    {
        amplifyingMyOutgoingDamageRate = BattleConstant.getFloat("Voodoo Boost") * 100;
        reducingTargetOutgoingDamageRate = BattleConstant.getFloat("Voodoo Reduced") * 100;
        // Uses the boost field assigned two lines above, so this assignment must stay after it. A
        // stack of 3 and a boost of 0.25 give 3 × 25 = 75.
        maxLimit = BattleConstant.getInt("Voodoo Reduced Stack") * amplifyingMyOutgoingDamageRate;
    }

    protected override string getEnglishText()
    {
        setData();
        return string.Format(
            "Hit on each enemy, the Shamans' Voodoo reduce ({0}%) enemy's attack and increase ({1}%) their attack. (Max {2}%)",
            amplifyingMyOutgoingDamageRate, reducingTargetOutgoingDamageRate, maxLimit);
    }

    protected override string getSpanishText()
    {
        setData();
        return string.Format(
            "Golpee a cada enemigo, el vudú de los chamanes reduce ({0}%) el ataque del enemigo y aumenta ({1}%) el ataque de ellos mismos. (Máx. {2}%).",
            amplifyingMyOutgoingDamageRate, reducingTargetOutgoingDamageRate, maxLimit);
    }

    protected override string getRussianText()
    {
        setData();
        // The Russian template uses only {0} and {2}, so the second rate is passed but not shown.
        return string.Format(
            "Нанося удары по врагам, шаманы вуду уменьшают их атаку (на {0}%) и увеличивают свою (макс. {2}%)",
            amplifyingMyOutgoingDamageRate, reducingTargetOutgoingDamageRate, maxLimit);
    }

    protected override string getItalianText()
    {
        setData();
        return string.Format(
            "Colpisci ciascun nemico, il Voodoo Shamano riduce ({0}%) l'attacco del nemico e aumenta ({1}%) il proprio attacco (max {2}%)",
            amplifyingMyOutgoingDamageRate, reducingTargetOutgoingDamageRate, maxLimit);
    }

    protected override string getChineseSimpleText()
    {
        setData();
        return string.Format(
            "击中每个敌人，沙曼的巫术减少（{0}％）\n敌人的攻击和增加（{1}％）的攻击。（最多{2}％）",
            amplifyingMyOutgoingDamageRate, reducingTargetOutgoingDamageRate, maxLimit);
    }

    protected override string getChineseTradText()
    {
        setData();
        return string.Format(
            "擊中每個敵人，沙曼的巫術減少（{0}％）\n敵人的攻擊和增加（{1}％）的攻擊（最多{2}％",
            amplifyingMyOutgoingDamageRate, reducingTargetOutgoingDamageRate, maxLimit);
    }

    protected override string getJapaneseText()
    {
        // There is no setData call here, so this getter neither reads nor refreshes the fields.
        return "ブードゥーは、不思議な力で敵の攻撃力を減らし、\n自分の攻撃力を増やす";
    }

    protected override string getGermanText()
    {
        setData();
        return string.Format(
            "Der Voodoo der Schamanen reduziert den Angriff jedes getroffenen Feindes um {0}% und erhöht den eigenen Angriff um {1}%. (Max. {2}%)",
            amplifyingMyOutgoingDamageRate, reducingTargetOutgoingDamageRate, maxLimit);
    }

    protected override string getFrenchText()
    {
        setData();
        return string.Format(
            "Touche tous les ennemis, le vaudou du chaman réduit ({0}%) l'attaque de l'ennemi et augmente ({1}%) sa propre attaque. (Max {2}%)",
            amplifyingMyOutgoingDamageRate, reducingTargetOutgoingDamageRate, maxLimit);
    }

    protected override string getVietNamText()
    {
        setData();
        return string.Format(
            "Tấn công vào kẻ thù,giúp Voodoo giảm ({0}%) tấn công của kẻ thù và tăng ({1}%) tấn công của mình. (Tối đa {2}%)",
            amplifyingMyOutgoingDamageRate, reducingTargetOutgoingDamageRate, maxLimit);
    }

    protected override string getDutchText()
    {
        setData();
        return string.Format(
            "Hit op elke vijand, de Shamans 'Voodoo verminderen ({0}%) vijandelijke aanval en toegenomen ({1}%) aanval van zichzelf. (Max {2}%)",
            amplifyingMyOutgoingDamageRate, reducingTargetOutgoingDamageRate, maxLimit);
    }

    protected override string getTurkishText()
    {
        setData();
        return string.Format(
            "Şamanların Vudu büyüleri düşmana her vurduğunda düşman hasarını (%{0}) azaltır ve kendi hasarını (%{1}) arttırır. (Azami %{2})",
            amplifyingMyOutgoingDamageRate, reducingTargetOutgoingDamageRate, maxLimit);
    }
}
