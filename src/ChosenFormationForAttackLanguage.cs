/// <summary>
/// Caption used by both formation panels; only English and Vietnamese are overridden.
/// </summary>
public class ChosenFormationForAttackLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Chosen formation for attack:";
	}

	protected override string getVietNamText()
	{
		return "Đội hình mới nhất :";
	}
}
