/// <summary>
/// Only the English name is overridden; other languages come from the base class.
/// </summary>
public class NameMiracleGateLanguage : BaseLanguageAdapter {
	protected override string getEnglishText(){
		return "Miracle Gate";
	}
}
