/*
 * Builds the life-steal description in twelve languages from one battle constant. Each text method
 * calls setData, which reads "Ghoul Life Steal Multi" into rateHealth as a percentage, and then
 * formats that value into the translated template. The Japanese getter still calls setData but
 * returns a fixed sentence.
 */
using UnityEngine;

public class Unit1400DesSkillLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Life-steal share in percent: a multiplier of 0.25 is stored as 25 and shown as "25%".
    /// </summary>
    private float rateHealth;

    public Unit1400DesSkillLanguage()
    {
    }

    /// <summary>
    /// Public, and rerun by each getter, so the field is refreshed from the current constant every
    /// time text is produced.
    /// </summary>
    public void setData()
    {
        rateHealth = BattleConstant.getFloat("Ghoul Life Steal Multi") * 100;
    }

    protected override string getSpanishText()
    {
        setData();
        return string.Format("El demonio gana HP en función de su daño infligido al atacar a las unidades enemigas. (Robo de vida: {0}%).",
            rateHealth);
    }

    protected override string getRussianText()
    {
        setData();
        return string.Format("Гули восстанавливают своё здоровье при атаке вражеских юнитов (Кража жизни: {0}%)", rateHealth);
    }

    protected override string getEnglishText()
    {
        setData();
        return string.Format("Ghoul gain HP based on their damage dealt when attacking enemy units. (Lifesteal: {0}%)", 
            rateHealth);
    }

    protected override string getItalianText()
    {
        setData();
        return string.Format(
            "Il Ghoul guadagna HP in base al danno inflitto nell'attaccare le unità nemiche (Vita sottratta: {0}%)",
            rateHealth);
    }

    protected override string getChineseSimpleText()
    {
        setData();
        // The Chinese templates embed a line break after the first clause.
        return string.Format("食尸鬼根据攻击敌方,\n造成伤害而获得HP（生命值：{0}％）", rateHealth);
    }

    protected override string getChineseTradText()
    {
        setData();
        return string.Format("食屍鬼根據攻擊敵方，\n造成傷害而獲得HP（生命值：{0}％）", rateHealth);
    }

    protected override string getJapaneseText()
    {
        setData();
        // Fixed sentence with no placeholder, so the value read just above is not shown in
        // Japanese.
        return "グールは吸血鬼のような牙で生き血を吸い、\n敵からライフを奪いとる";
    }

    protected override string getGermanText()
    {
        setData();
        return
            string.Format("Der Ghul erhält zusätzliches Leben, indem er feindliche Einheiten angreift und Schaden zufügt. (Lebensentzug: {0}%)",
                rateHealth);
    }

    protected override string getFrenchText()
    {
        setData();
        return string.Format("La goule gagne des PV en fonction des dégâts infligés aux unités ennemies lors de l'attaque. (Vol de vie : {0}%)",
            rateHealth);
    }

    protected override string getVietNamText()
    {
        setData();
        return string.Format("Ghoul hồi HP dựa trên lượng damage gây ra khi tấn công đối phương. (hút máu: {0}%)",
            rateHealth);
    }

    protected override string getDutchText()
    {
        setData();
        return string.Format("Demoon wint leven op basis van de schade die ze hebben opgelopen bij het aanvallen van vijandelijke eenheden. (Lieven stelen: {0}%)",
            rateHealth);
    }

    protected override string getTurkishText()
    {
        setData();
        // Turkish puts the percent sign before the value, as "%25".
        return string.Format("Hortlak düşman birimlere saldırırken verdiği hasara göre can kazanır. (Can çalma: %{0})", rateHealth);
    }
}
