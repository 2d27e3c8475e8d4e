/*
 * Builds the armour-piercing rifle description in twelve languages from one battle constant. Each
 * text method calls setData, which reads "Unit 2100 Pure Damage Rate" into breakArmor as a
 * percentage, and then formats it into the template. The Russian and Japanese getters still call
 * setData but return fixed sentences without the number.
 */
using UnityEngine;

public class Unit2100DesSkillLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Chance in percent: the rate times 100f, so 0.25 is shown as 25 and the English text reads
    /// "25% the chance".
    /// </summary>
    private float breakArmor;

    public Unit2100DesSkillLanguage()
    {
    }

    /// <summary>
    /// Public, and rerun by every getter, so the value follows the constant at the time of the
    /// call.
    /// </summary>
    public void setData()
    {
        breakArmor = BattleConstant.getFloat("Unit 2100 Pure Damage Rate") * 100f;
    }

    protected override string getSpanishText()
    {
        setData();
        return string.Format(
            "El artillero  tiene {0}% la oportunidad de disparar una bala que atraviese la armadura enemiga ocasionando daño completo.",
            breakArmor);
    }

    protected override string getRussianText()
    {
        setData();
        // Returns a literal with no placeholder, so the chance is not shown in Russian.
        return "Пуля, выпущенная ружейником, может миновать вражеские доспехи и нанести полный урон.";
    }

    protected override string getEnglishText()
    {
        setData();
        return string.Format("Riflemen have {0}% the chance to shoot a bullet that passes enemy armor, dealing full damage.", breakArmor);
    }

    protected override string getItalianText()
    {
        setData();
        return string.Format("I Fucilieri hanno la {0}% possiiblità di sparare pallottole che oltrepassano l'armatura del nemico, causando danno totale", breakArmor);
    }

    protected override string getChineseSimpleText()
    {
        setData();
        return string.Format("步枪有{0}机会射出一个通过敌方装甲的子弹，造成全面伤害", breakArmor);
    }

    protected override string getChineseTradText()
    {
        setData();
        return string.Format("步槍有{0}%機會射出一個通過敵方裝甲的子彈，造成全面傷害", breakArmor);
    }

    protected override string getJapaneseText()
    {
        setData();
        return "敵のアーマーを貫通しフルダメージを与え\nる可能性のある銃弾を放つ";
    }

    protected override string getGermanText()
    {
        setData();
        return string.Format("Schützen haben die {0}Chance, eine Kugel zu schießen, die an der gegnerischen Rüstung vorbeizieht und vollen Schaden verursacht. ", breakArmor);
    }

    protected override string getFrenchText()
    {
        setData();
        return string.Format("Les carabiniers ont une {0}% chance de tirer une balle qui traverse l'armure ennemie, infligeant des dégâts complets.", breakArmor);
    }

    protected override string getVietNamText()
    {
        setData();
        return string.Format("Riflemen có {0} % cơ hội bắn một viên đạn xuyên qua giáp của địch, gây toàn bộ sát thương.", breakArmor);
    }

    protected override string getDutchText()
    {
        setData();
        return string.Format("Kanonnier heeft de {0}% kans om een kogel te schieten die langs vijandige pantsers gaat en volledige schade aanricht", breakArmor);
    }

    protected override string getTurkishText()
    {
        setData();
        // Turkish writes the sign before the value, as "%25".
        return string.Format("Silahşörlerin %{0} düşman zırhını delip tam hasar verecek kurşunlar ateşleme olasılıkları vardır", breakArmor);
    }
}
