/// <summary>
/// Supplies the English label "Thunder Tower" through the base language adapter.
/// </summary>
public class ThunderTowerLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Thunder Tower";
	}
}
