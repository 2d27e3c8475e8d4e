/// <summary>
/// Defines only the English name; other languages are left to the base class.
/// </summary>
public class NameMagicGateLanguage : BaseLanguageAdapter {
	protected override string getEnglishText(){
		return "Magic Gate";
	}
}
