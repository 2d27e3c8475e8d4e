/*
 * Builds the localized description of a hero's damage-resistance skill, whose two percentages come
 * from BattleConstant. Every language getter first calls setData, which reads the base value and
 * the per-fury step and scales both by 100. The getter then inserts the two fields into its own
 * format string as {0} and {1}. The fields are written by setData and read right after by the
 * getter that called it, so the text reflects whatever the constants hold at the moment of the
 * call.
 */
using UnityEngine;

public class Hero101DesSkillLanguage:BaseLanguageAdapter
{
    /// <summary>
    /// Base resistance as a percent: the fraction read from the constant table times 100, so a
    /// stored 0.1 becomes 10. It fills slot {0}.
    /// </summary>
    private float reducingIncomingDamageRate;
    /// <summary>
    /// Per-fury bonus, also as a percent; it fills slot {1} in every format string.
    /// </summary>
    private float extraRateBonusForEachFury;
    
    public Hero101DesSkillLanguage()
    {
    }

    /// <summary>
    /// Refreshes both fields from BattleConstant. It is public, but each getter calls it itself, so
    /// callers need not. Without this call the fields would hold 0 or the values from the last
    /// read.
    /// </summary>
    public void setData()
    {
        this.reducingIncomingDamageRate = BattleConstant.getFloat("Hero 101 Res Base") * 100;
        this.extraRateBonusForEachFury = BattleConstant.getFloat("Hero 101 Res Step") * 100;
    }
    protected override string getEnglishText()
    {
        this.setData();
        // Slot order is fixed: {0} is the base rate and {1} the per-fury step. Translations may
        // move the placeholders within the sentence, but each must keep both indices.
        return string.Format("Increases {0}% damage resistance for his fellow infantry. Get {1}% extra resistance bonus for each gained fury",reducingIncomingDamageRate, extraRateBonusForEachFury);
    }

    protected override string getSpanishText()
    {
        this.setData();
        return string.Format("Aumenta {0}% la resistencia al daño para sus compañeros de infantería. Gana un bono de {1}% de resistencia por cada furia obtenida",reducingIncomingDamageRate, extraRateBonusForEachFury);
    }

    protected override string getRussianText()
    {
        this.setData();
        return string.Format("Увеличивает защиту пехоты на {0}%. Получает {1}% дополнительной защиты за каждую ярость",reducingIncomingDamageRate, extraRateBonusForEachFury);
    }
    
    protected override string getItalianText()
    {
        this.setData();
        return string.Format("Aumenta la resistenza al danno del {0}% per il suo compagno di fanteria. Ottieni il {1}% di resistenza bonus aggiuntiva per ciascuna furia guadagnata",reducingIncomingDamageRate, extraRateBonusForEachFury);
    }
    
    protected override string getChineseSimpleText()
    {
        this.setData();
        return string.Format("为他的步兵增加{0}％的抵抗力。 每获得的愤怒获得{1}％额外的阻力加值",reducingIncomingDamageRate, extraRateBonusForEachFury);
    }

    protected override string getChineseTradText()
    {
        this.setData();
        return string.Format("為他的步兵增加{0}％的抵抗力。每獲得的憤怒獲得{1}％額外的阻力加值",reducingIncomingDamageRate, extraRateBonusForEachFury);
    }
    
    protected override string getJapaneseText()
    {
        this.setData();
        return string.Format("仲間の兵士のだめダメージへの耐性を{0}%増加する。フューリーの獲得ごとにさらに{1}%のボーナスを得る。",reducingIncomingDamageRate, extraRateBonusForEachFury);
    }
    
    protected override string getGermanText()
    {
        this.setData();
        return string.Format("Erhöht den Schadenswiderstand seiner Infanterie-Kollegen um {0}%. Erhält {1}% extra Widerstandsbonus für jede gewonnene Wut ",reducingIncomingDamageRate, extraRateBonusForEachFury);
    }
    
    protected override string getFrenchText()
    {
        this.setData();
        return string.Format("Augmente de {0}% la résistance aux dégats pour ses camarades d'infanterie. A {1}% de bonus de résistance supplémentaire pour chaque furie gagnée",reducingIncomingDamageRate, extraRateBonusForEachFury);
    }
    
    protected override string getVietNamText()
    {
        this.setData();
        return string.Format("Tăng {0}% sức chống chịu cho đồng đội. Nhận thêm {1}% cho mỗi điểm cuồng nộ ",reducingIncomingDamageRate, extraRateBonusForEachFury);
    }
    
    protected override string getDutchText()
    {
        this.setData();
        return string.Format("Verhoogt schade beperking met {0}% voor zijn mede infanterie. Krijg {1}% extra schade beperking per verkregen woede level",reducingIncomingDamageRate, extraRateBonusForEachFury);
    }
    
    protected override string getTurkishText()
    {
        this.setData();
        // Turkish writes the percent sign before the number, so the placeholders follow it here.
        return string.Format("Öncü piyadelerin hasar direncini %{0} arttırır. Kazandığı her öfke için %{1} ek direnç alır",reducingIncomingDamageRate, extraRateBonusForEachFury);
    }
    
}
