/// <summary>
/// Wraps another adapter's text into an elite-transformation label for four languages. Each
/// override joins the strings by concatenation, so the {0} placeholder is left unfilled in the
/// returned text.
/// </summary>
public class RuneEliteLanguage : BaseLanguageAdapter
{
	private BaseLanguageAdapter _name;

	public RuneEliteLanguage(BaseLanguageAdapter name){
		_name = name;
	}

	private string name {
		get{ 
			return _name.getText ();
		}
	}

	protected override string getEnglishText(){
		return "Transform {0} Elite " + name;
	}

	protected override string getVietNamText(){
		return "Biến {0} " + name + "thành lính tinh nhuệ ";
	}

	protected override string getDutchText(){
		return "Transformeer {0} Elite " + name;
	}

	protected override string getTurkishText(){
		return "{0} Elite " + name + " dönüşümü";
	}
}
