/*
 * Builds the localized description of a double-damage chance skill from two BattleConstant values.
 * Each getter first calls setData, which reads the crit rate and its per-fury step and multiplies
 * both by 100. The getter then formats them into its language's sentence as {0} and {1}. The
 * fields are overwritten on every call, so the text reflects the constants at that moment.
 */
using UnityEngine;

public class Hero103DesSkillLanguage:BaseLanguageAdapter
{
    /// <summary>
    /// Per-fury increase in the chance, as a percent; it fills {1}.
    /// </summary>
    private float extraRateBonusForEachFury;
    /// <summary>
    /// Base chance as a percent; a stored 0.15 shows as 15. It fills {0}.
    /// </summary>
    private float critRate;
    
    public Hero103DesSkillLanguage()
    {
    }

    /// <summary>
    /// Both keys are read fresh on each call. string.Format then formats the floats with the
    /// current culture, so a fractional percent may show a comma in some locales.
    /// </summary>
    public void setData()
    {
        this.critRate = BattleConstant.getFloat("Hero 103 Crit Rate") * 100;
        this.extraRateBonusForEachFury = BattleConstant.getFloat("Hero 103 Crit Step") * 100;
    }
    
    protected override string getEnglishText()
    {
        this.setData();

        // Arguments are passed base first and step second, so every translation must keep {0} for
        // the crit rate and {1} for the step.
        return string.Format("Have {0}% chance to deal double damage. Each fury grants {1}% extra chance",critRate, extraRateBonusForEachFury);
    }

    protected override string getSpanishText()
    {
        this.setData();
        return string.Format("Tiene un {0}% de posibilidad de causar doble daño. Cada furia garantiza un {1}% más de posibilidad.",critRate, extraRateBonusForEachFury);
    }

    protected override string getRussianText()
    {
        this.setData();
        return string.Format("Наносит двойной урон с вероятностью {0}%. Каждая ярость увеличивает вероятность ещё на {1}%",critRate, extraRateBonusForEachFury);
    }
    
    protected override string getItalianText()
    {
        this.setData();
        return string.Format("Ha il {0}% di possiiblità di fare il doppio dei danni. Ciascuna furia ha il {1}% di prbabilità aggiuntiva",critRate, extraRateBonusForEachFury);
    }
    
    protected override string getChineseSimpleText()
    {
        this.setData();
        return string.Format("有{0}％的机会造成双重伤害。 每个愤怒补助{1}％的机会",critRate, extraRateBonusForEachFury);
    }

    protected override string getChineseTradText()
    {
        this.setData();
        return string.Format("有{0}％的機會造成雙重傷害。每個憤怒補助{1}％的機會",critRate, extraRateBonusForEachFury);
    }
    
    protected override string getJapaneseText()
    {
        this.setData();
        return string.Format("{0}%の確率で2倍のダメージを与える。各フューリーごとにその確率が{1}%増加する。",critRate, extraRateBonusForEachFury);
    }
    
    protected override string getGermanText()
    {
        this.setData();
        return string.Format("Hat {0}% Chance, doppelten Schaden zu verursachen. Jede Wut gibt {1}% zusätzliche Chance ",critRate, extraRateBonusForEachFury);
    }
    
    protected override string getFrenchText()
    {
        this.setData();
        return string.Format("A {0}% de chances de faire des dégats doubles. Chaque furie donne {1}% de chance en plus",critRate, extraRateBonusForEachFury);
    }
    
    protected override string getVietNamText()
    {
        this.setData();
        return string.Format("Có {0}% cơ hội để gây sát thương gấp đôi. Mỗi điểm cuồng nộ cộng thêm {1}% cơ hội",critRate, extraRateBonusForEachFury);
    }
    
    protected override string getDutchText()
    {
        this.setData();
        return string.Format("Een {0}% kans om dubbele schade aan te richten. Elk woede level verhoogt de kans met {1}% extra",critRate, extraRateBonusForEachFury);
    }
    
    protected override string getTurkishText()
    {
        this.setData();
        // Turkish puts the percent sign in front of each placeholder.
        return string.Format("%{0} ihtimalle iki kat hasar verir. Kazanılan her öfke bu ihtimali %{1} arttırır",critRate, extraRateBonusForEachFury);
    }
    
}
