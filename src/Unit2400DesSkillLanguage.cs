/*
 * Builds the Acolyte sacrifice description in twelve languages from two battle constants. Each
 * formatted getter calls the private setData to refresh both fields, then formats {0} as the
 * health given up and {1} as the extra magic damage, both in percent. The Japanese getter returns
 * a fixed sentence without either value.
 */
using UnityEngine;

public class Unit2400DesSkillLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// "Acolyte Sacrifice Rate" times 100, so 0.25 is shown as 25.
    /// </summary>
    private float reducingMyHPRate;
    /// <summary>
    /// "Acolyte Damage Multi" times 100, so a multiplier of 0.5 is shown as 50.
    /// </summary>
    private float amplifyingMyOutgoingDamageRate;

    public Unit2400DesSkillLanguage()
    {

    }
    
    /// <summary>
    /// Private, so only the getters here fill the fields, and each one calls it before formatting.
    /// </summary>
    private void setData()
    {
        reducingMyHPRate = BattleConstant.getFloat("Acolyte Sacrifice Rate") * 100;
        amplifyingMyOutgoingDamageRate = BattleConstant.getFloat("Acolyte Damage Multi") * 100;
    }

    protected override string getSpanishText()
    {
        setData();
        return string.Format(
            "El acólito sacrifica {0}% de salud para causar más {1}% de ataque mágico. ¡Todo por una causa mayor!",
            reducingMyHPRate, amplifyingMyOutgoingDamageRate);
    }

    protected override string getRussianText()
    {
        setData();
        return string.Format("Аколит жертвует {0}% своего здоровья, чтобы нанести на {1}% больше магического урона. Цель оправдывает средства!", reducingMyHPRate, amplifyingMyOutgoingDamageRate);
    }

    protected override string getEnglishText()
    {
        setData();
        return string.Format("Acolyte sacrifices {0}% health to cause more {1}% magic attack. Everything for a greater cause!", 
            reducingMyHPRate, amplifyingMyOutgoingDamageRate);
    }

    protected override string getItalianText()
    {
        setData();
        return string.Format("L'Accolito sacrifica il {0}% di salute per causare un attacco magico più potente del {1}%. Tutto per una causa più grande!", reducingMyHPRate, amplifyingMyOutgoingDamageRate);
    }

    protected override string getChineseSimpleText()
    {
        setData();
        // Stored in a local before returning, which gives the same result as returning the call
        // directly.
        var str = string.Format("侍僧牺牲{0}％的健康，\n造成{1}％的魔法攻击。 一切都是为了更大的原因！", reducingMyHPRate,
            amplifyingMyOutgoingDamageRate);
        return str;
    }

    protected override string getChineseTradText()
    {
        setData();
        return string.Format("侍僧犧牲{0}％的健康，\n造成{1}％的魔法攻擊。一切都是為了更大的原因！", reducingMyHPRate,
            amplifyingMyOutgoingDamageRate);
    }

    protected override string getJapaneseText()
    {
        return "自らのライフをある程度捧げることで、\nその分の魔法攻撃を繰り出す";
    }

    protected override string getGermanText()
    {
        setData();
        return string.Format(
            "Der Akolyth opfert {0}% seines Lebens, um {1}% mehr magischen Schaden anzurichten. Alle Mittel sind recht!",
            reducingMyHPRate, amplifyingMyOutgoingDamageRate);
    }

    protected override string getFrenchText()
    {
        setData();
        return string.Format("L'acolyte sacrifie {0}% de sa vie pour provoquer plus de {1}% d'attaque magique. Tout pour une plus grande cause !", 
            reducingMyHPRate, amplifyingMyOutgoingDamageRate);
    }

    protected override string getVietNamText()
    {
        setData();
        return string.Format("Acolyte đổi {0}% HP hiện tại để tăng {1}% tấn công phép thuật . Đó là sự đánh đổi tuyệt vời!", 
            reducingMyHPRate, amplifyingMyOutgoingDamageRate);
    }

    protected override string getDutchText()
    {
        setData();
        return string.Format("Acoliet offert {0}% leven om meer {1}% magische aanval te veroorzaken. Alles voor een groter doel!", 
            reducingMyHPRate, amplifyingMyOutgoingDamageRate);
    }

    protected override string getTurkishText()
    {
        setData();
        // Turkish puts {1} before {0} in the sentence and writes the sign before each number. The
        // indexed placeholders keep the mapping, so the example reads "%50 ... %25".
        return string.Format("Akolit %{1} daha fazla hasar vermek için canının %{0}'ini feda eder. Her şey büyük bir amaç için!", 
            reducingMyHPRate, amplifyingMyOutgoingDamageRate);
    }
}
