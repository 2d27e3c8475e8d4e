/// <summary>
/// Builds a fury-bonus label for heroes in four languages around the wrapped adapter's text. It
/// uses concatenation rather than formatting, so {0} stays as a literal placeholder, and the
/// Turkish text puts name first.
/// </summary>
public class RuneFuryLanguage : BaseLanguageAdapter
{
	private BaseLanguageAdapter _name;

	public RuneFuryLanguage(BaseLanguageAdapter name){
		_name = name;
	}

	private string name {
		get{ 
			return _name.getText ();
		}
	}

	protected override string getEnglishText(){
		return "+{0} Fury to " + name + " Heroes";
	}

	protected override string getVietNamText(){
		return "+{0} Cuồng nộ cho hero " + name;
	}

	protected override string getDutchText(){
		return "+{0} Woede naar " + name + " helden";
	}

	protected override string getTurkishText(){
		return name + " Kahramanlara +{0}  Öfke";
	}
}
