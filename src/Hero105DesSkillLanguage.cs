/// <summary>
/// Returns a double-damage chance description whose 15% and 10% figures are literals, not values
/// read from BattleConstant. Simplified Chinese and Korean call getEnglishText, so they return the
/// English sentence. Spanish and Russian carry their own copies of the numbers.
/// </summary>
public class Hero105DesSkillLanguage:BaseLanguageAdapter
{
    public Hero105DesSkillLanguage()
    {
    }

    protected override string getSpanishText()
    {
        return "Tiene un 15% de posibilidad de causar doble daño. Cada furia garantiza un 10% más de posibilidad.";
    }

    protected override string getRussianText()
    {
        return "Наносит двойной урон с вероятностью 15%. Каждая ярость увеличивает вероятность ещё на 10%";
    }
    
    protected override string getChineseSimpleText()
    {
        return this.getEnglishText();
    }

    protected override string getKoreanText()
    {
        return this.getEnglishText();
    }

    
    protected override string getEnglishText()
    {
        return "Have 15% chance to deal double damage. Each fury grants 10% extra chance";
    }
    
}
