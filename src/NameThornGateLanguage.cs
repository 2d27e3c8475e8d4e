/// <summary>
/// Only English is overridden here; other languages are left to the base class.
/// </summary>
public class NameThornGateLanguage : BaseLanguageAdapter {
	protected override string getEnglishText(){
		return "Thorn Gate";
	}
}
