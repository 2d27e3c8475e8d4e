/// <summary>
/// Returns fixed localized text for a ground-shaking area skill. No value is read from
/// BattleConstant: the 100% and x10 figures are literals repeated inside each language's string.
/// Each override just returns its constant, with no shared state and no required call order.
/// </summary>
public class Hero102DesSkillLanguage:BaseLanguageAdapter
{
    public Hero102DesSkillLanguage()
    {
    }

    protected override string getEnglishText()
    {
        // Changing the damage figures means editing this literal and each translation below by
        // hand, since none of them is built from a number.
        return "Warrior quakes the earth, causes 100% damages to the first two rows of enemies. Special, x10 damage on Gate.";
    }

    protected override string getSpanishText()
    {
        return "El guerrero hace temblar la tierra, causa 100% de daño a las dos primeras filas de enemigos. Especial, daño x10 en la puerta.";
    }

    protected override string getRussianText()
    {
        return "Воин содрогает землю, нанося 100% урона первым двум рядам врагов. Особенность: x10 урона воротам.";
    }
    
    protected override string getItalianText()
    {
        return "Il guerriero scuote la terra, causa il 100% di danno alle prime due file di nemici. Speciale danno x10 al Portone.";
    }
    
    protected override string getChineseSimpleText()
    {
        return "战士颤抖大地，使得100％的损害敌人的第一次两行。 特殊，对门x10的伤害。";
    }

    protected override string getChineseTradText()
    {
        return "戰士顫抖大地，使得100％的損害敵人的第一次兩行。特殊，對門x10的傷害。";
    }
    
    protected override string getJapaneseText()
    {
        return "大地を揺さぶり、最初の2列の敵に100%のダメージを与える。";
    }
    
    protected override string getGermanText()
    {
        return "Der Krieger bringt die Erde zum Beben und verursacht 100% Schaden an den ersten beiden feindlichen Reihen. Spezialeffekt, x10 Schaden am Tor.";
    }
    
    protected override string getFrenchText()
    {
        return "Le guerrier fait trembler la terre, cause 100% de dégâts aux deux premières rangées d'ennemis. Dégâts spéciaux, x10 sur Porte.";
    }
    
    protected override string getVietNamText()
    {
        return "Warrior đập mạnh xuống đất, gây ra 100% thiệt hại cho hai hàng đầu tiên của kẻ thù. Đặc biệt, x10 sát thương lên cổng";
    }
    
    protected override string getDutchText()
    {
        return "Krijger schud de Aarde, veroorzaakt 100% schade aan de eerste twee rijen tegenstanders. Tegen een poort doet de speciale aanval 10x schade.";
    }
    
    protected override string getTurkishText()
    {
        // Turkish places the percent sign before the figure, as in %100.
        return "Savaşçı yeri sarsar, ilk iki sıradaki düşmanlara %100 hasar verir. Özel, Kapılara 10x hasar.";
    }
    
}
