/*
 * Supplies fixed Desert Robber descriptions for eight languages: Spanish, Russian, English,
 * Italian, both Chinese forms, German and French. No constants are read and nothing is formatted.
 * The 30% figure is written into each literal, so changing it means editing every language by
 * hand.
 */
using UnityEngine;

public class Unit1500DesSkillLanguage : BaseLanguageAdapter
{
    public Unit1500DesSkillLanguage()
    {
    }
    protected override string getSpanishText()
    {
        // A plain literal that is never passed to string.Format, so braces or percent signs in it
        // need no escaping.
        return "El ladrón del desierto reduce el 30% del ataque cuerpo a cuerpo del enemigo. Pelear y saquear es divertido.";
    }

    protected override string getRussianText()
    {
        return "Пустынные разбойники уменьшают ближнюю атаку врагов на 30%. Сражаться и воровать – это весело.";
    }

    protected override string getEnglishText()
    {
        return "Desert Robber reduce 30% melee attack from enemy. Fighting and looting is fun.";
    }

    protected override string getItalianText()
    {
        return "Il Ladro del Deserto riduce del 30% l'attacco della mischia del nemico. Lottare e saccheggiare è divertente.";
    }

    protected override string getChineseSimpleText()
    {
        return "沙漠强盗减少30%敌方的近战攻击。战斗和抢劫非常有趣。";
    }

    protected override string getChineseTradText()
    {
        return "沙漠強盜減少30％敵方的近戰攻擊。戰鬥和搶劫非常有趣。";
    }

    protected override string getGermanText()
    {
        return "Der Wüstenräuber reduzieren den Nahkampfangriff des Feindes mit 30%. Kämpfen und Plündern macht Spaß.";
    }

    protected override string getFrenchText()
    {
        return "Le Desert Robber réduit de 30% l'attaque en mêlée de l'ennemi. Combattre et piller, c'est amusant.";
    }
}
