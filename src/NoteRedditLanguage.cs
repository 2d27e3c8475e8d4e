/// <summary>
/// Supplies the fixed English Reddit invitation text for this language adapter.
/// </summary>
public class NoteRedditLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Join the Rising Warriors community on Reddit!";
	}
}
