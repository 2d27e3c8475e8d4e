/// <summary>
/// Supplies the English skill title "Grimtooth" through the base language adapter.
/// </summary>
public class Hero303TitleSkillLanguage : BaseLanguageAdapter
{
    protected override string getEnglishText()
    {
        return "Grimtooth";
    }
}
