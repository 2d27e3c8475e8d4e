/// <summary>
/// Fury text for a group's heroes, with the name formatted in and no placeholder left.
/// </summary>
public class RuneIncreaseFuryUnits : BaseLanguageAdapter
{
	private BaseLanguageAdapter _name;

	public RuneIncreaseFuryUnits(BaseLanguageAdapter name){
		_name = name;
	}

	/// <summary>
	/// Evaluated each time to track the current language.
	/// </summary>
	private string name {
		get{ 
			return _name.getText ();
		}
	}

	protected override string getEnglishText(){
		return string.Format ("Increase Fury for {0} Heroes", name);	
	}

	protected override string getVietNamText(){
		return string.Format ("Tăng cuồng nộ cho hero {0}", name);
	}

	protected override string getDutchText(){
		return string.Format ("Verhoog woede voor {0} helden", name);	
	}

	protected override string getTurkishText(){
		// Turkish places the name before the phrase.
		return name + " Kahramanlar için Öfkeyi arttır";
	}
}
