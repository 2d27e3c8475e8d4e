/// <summary>
/// Defines just the English name; every other language falls to the base class.
/// </summary>
public class NameStellGateLanguage : BaseLanguageAdapter {
	protected override string getEnglishText(){
		return "Steel Gate";
	}
}
