/// <summary>
/// Builds a skill description in twelve languages, each inserting a percentage read from the battle
/// constants. Every text getter calls setData first, so the rate is read again from
/// MasterDataController each time and follows the current master data. The stored value is the
/// damage-rate constant multiplied by 100, so a constant of 0.5 displays as 50.
/// MasterDataController.instance and its battleConstant must be loaded before any text is
/// requested.
/// </summary>
public class Hero303DesSkillLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Holds the percentage written by setData; it is meaningful only after setData or a getter has
    /// run.
    /// </summary>
    private float Rate;

    public void setData()
    {
        Rate = MasterDataController.instance.battleConstant.hero303FuryArrowDamageRate * 100;
    }

    protected override string getEnglishText()
    {
        setData();
        // {0} receives the raw float, so fractional percentages keep their decimals; for example,
        // a constant of 0.125 prints as 12.5.
        return string.Format("The magic blades assault all enemy from the ground. Each Fury grant {0}% Tomb Rider attack!", Rate);
    }

    protected override string getSpanishText()
    {
        setData();
        return string.Format("Las hojas mágicas de asalto todo enemigo de la tierra. Cada furia conceder {0} % ataque del Tomb Rider!", Rate);
    }

    protected override string getRussianText()
    {
        setData();
        return string.Format("Магические лезвия нападение все врага с земли. Каждое нападение Tomb Rider {0}% Грант ярость!", Rate);
    }

    protected override string getItalianText()
    {
        setData();
        return string.Format("Le lame magiche attaccano tutti i nemici da terra. Ogni Furia concede un {0}% attacco Tomb Rider!", Rate);
    }

    protected override string getChineseSimpleText()
    {
        setData();
        return string.Format("魔刃从地面攻击所有敌人。 每个愤怒授予{0}% Tomb Rider 攻击！", Rate);
    }

    protected override string getChineseTradText()
    {
        setData();
        return string.Format("魔刃從地面攻擊所有敵人。 每個憤怒授予{0}% Tomb Rider 攻擊！", Rate);
    }

    protected override string getJapaneseText()
    {
        setData();
        return string.Format("マジックブレードはすべての敵を地面から攻撃します。 各怒りは{0}%の Tomb Rider の攻撃を与える！", Rate);
    }

    protected override string getGermanText()
    {
        setData();
        return string.Format("Die magischen Klingen greifen alle Feinde vom Boden an. Jeder Fury gewährt {0}% Tomb Rider Angriff!", Rate);
    }

    protected override string getFrenchText()
    {
        setData();
        return string.Format("Les lames magiques attaquent tous les ennemis depuis le sol. Chaque Fury accorde {0}% attaque Tomb Rider!", Rate);
    }

    protected override string getVietNamText()
    {
        setData();
        return string.Format("Lưỡi dao ma thuật tấn công tất cả kẻ địch từ mặt đất. Mỗi Fury tăng {0}% tấn công Tomb Rider!", Rate);
    }

    protected override string getDutchText()
    {
        setData();
        return string.Format("De magische bladen vallen alle vijanden van de grond aan. Elke Fury-subsidie {0}% Tomb Rider-aanval!", Rate);
    }

    protected override string getTurkishText()
    {
        setData();
        return string.Format("Sihirli bıçaklar, tüm düşmanları yere indirir. Her Fury hibe {0}% Tomb Rider saldırısı!", Rate);
    }
}
