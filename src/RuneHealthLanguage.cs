/// <summary>
/// Builds a percentage health-bonus label in twelve languages around the wrapped adapter's text.
/// Each read of name calls getText again, so the label follows that adapter's current language.
/// Every variant keeps {0} unfilled and places it beside the % sign in the order its language uses.
/// </summary>
public class RuneHealthLanguage : BaseLanguageAdapter
{
	private BaseLanguageAdapter _name;

	public RuneHealthLanguage(BaseLanguageAdapter name){
		_name = name;
	}

	private string name {
		get{ 
			return _name.getText ();
		}
	}

	protected override string getEnglishText(){
		return "+{0}% " + name + " Health";
	}

	protected override string getSpanishText(){
		return "+{0}% de salud de " + name;
	}

	protected override string getRussianText(){
		return "+{0}% здоровья " + name;
	}

	protected override string getItalianText(){
		return "Salute"+ name +"+{0}% ";
	}

	protected override string getChineseSimpleText(){
		return "+{0}%"+ name+"健康";
	}

	protected override string getChineseTradText(){
		return "+{0}%"+ name+"健康";
	}

	protected override string getJapaneseText(){
		return name + "のライフを+{0}%増加する";
	}

	protected override string getGermanText(){
		return "+{0}% " + name + "-Leben";
	}

	protected override string getFrenchText(){
		// Only an exact, case-sensitive match on "Avant-garde" switches to the elided form, giving
		// "+{0}% Santé d'Avant-garde". Every other name gets "de " followed by a space.
		if (name.Equals ("Avant-garde")) {
			return "+{0}% Santé d'" + name;
		}else{
			return "+{0}% Santé de " + name;
		}
	}

	protected override string getVietNamText(){
		return "+{0}% Máu của " + name;
	}

	protected override string getDutchText(){
		return "+{0}% " + name + " leven";
	}

	protected override string getTurkishText(){
		// The Turkish text puts % before {0} and appends "ler" directly to name. For a name X it
		// yields "Xler için +%{0} Can".
		return name + "ler için +%{0} Can";
	}
}
