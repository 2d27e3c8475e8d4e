/*
 * Builds rune bonus descriptions for one unit. Each adapter wraps another adapter that names the
 * unit, and every override returns a template mixing that name with a {0} slot for the bonus
 * value, to be filled by string.Format. The name is read through _name.getText on each call, so it
 * comes out in whatever language that adapter picks at that moment; a null adapter throws
 * NullReferenceException there.
 */
using System;
using UnityEngine;

public class RuneArmorLanguage : BaseLanguageAdapter
{
    private BaseLanguageAdapter _name;

    public RuneArmorLanguage(BaseLanguageAdapter name)
    {
        _name = name;
    }

    private string name
    {
        get { return _name.getText(); }
    }

    protected override string getEnglishText()
    {
        return "+{0} Armor to " + name;
    }

    protected override string getSpanishText()
    {
        return "+{0} armadura al  " + name;
    }

    protected override string getRussianText()
    {
        return "+{0} броня " + name;
    }

    protected override string getItalianText()
    {
        // Exact, case-sensitive match on the Italian unit name: that one name gets the elided all'
        // form, and every other name gets al.
        if(name.Equals("Avanguardia"))
        {
            return "+{0} Armatura all'" + name;
        }
        return "+{0} Armatura al " + name;
    }

    protected override string getChineseSimpleText()
    {
        return "+{0}盔甲给" + name;
    }

    protected override string getChineseTradText()
    {
        // Uses the same template as Simplified Chinese.
        return "+{0}盔甲给" + name;
    }

    /// <summary>
    /// Japanese and Turkish put the name before the bonus; Turkish also appends the suffix ler to
    /// it.
    /// </summary>
    protected override string getJapaneseText()
    {
        return name + "のアーマーを+{0}増加する";
    }

    protected override string getGermanText()
    {
        return "+{0} Rüstung des " + name;
    }

    protected override string getFrenchText()
    {
        return "+{0} Armure à " + name;
    }

    protected override string getVietNamText()
    {
        return "+{0} giáp cho " + name;
    }

    protected override string getDutchText()
    {
        return "+{0} Pantser " + name;
    }

    protected override string getTurkishText()
    {
        return name + "ler +{0} Zırh";
    }
}

public class RuneAttackLanguage : BaseLanguageAdapter
{
    private BaseLanguageAdapter _name;

    public RuneAttackLanguage(BaseLanguageAdapter name)
    {
        _name = name;
    }

    private string name
    {
        get { return _name.getText(); }
    }

    protected override string getEnglishText()
    {
        return "+{0}% " + name + " Attack";
    }

    protected override string getSpanishText()
    {
        return "+{0}% de ataque de " + name;
    }

    protected override string getRussianText()
    {
        return "+{0}% атаки " + name;
    }

    protected override string getItalianText()
    {
        return "Attacco " + name + " +{0}%";
    }

    protected override string getChineseSimpleText()
    {
        return "+{0}%" + name + "攻击";
    }

    protected override string getChineseTradText()
    {
        return "+{0}%" + name + "攻擊";
    }

    protected override string getJapaneseText()
    {
        return name + "の攻撃力を+{0}%増加する";
    }

    protected override string getGermanText()
    {
        return "+{0}% "+name+"-Attacke";
    }

    protected override string getFrenchText()
    {
        // Same exact-match rule as the Italian armor text: only Avant-garde takes the elided d'
        // form.
        if (name.Equals("Avant-garde"))
        {
            return "+{0}% Attaque d'" + name;
        }
        return "+{0}% Attaque de " + name;
    }

    protected override string getVietNamText()
    {
        return "+{0}% Tấn công " + name;
    }

    protected override string getDutchText()
    {
        return "+{0}% " + name + " aanval";
    }

    protected override string getTurkishText()
    {
        // The percent sign comes before {0}, so a value of 10 reads %10.
        return name + "ler için +%{0} saldırı";
    }
}
