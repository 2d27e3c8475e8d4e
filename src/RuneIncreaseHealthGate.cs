/// <summary>
/// Builds a health-increase label in twelve languages around the wrapped adapter's text. Most
/// variants join name onto a fixed phrase, either before or after it, following each language's
/// word order.
/// </summary>
public class RuneIncreaseHealthGate : BaseLanguageAdapter
{
	private BaseLanguageAdapter _name;

	/// <summary>
	/// The adapter passed in provides the name, which is fetched through getText on every read of
	/// the name property.
	/// </summary>
	public RuneIncreaseHealthGate(BaseLanguageAdapter name){
		_name = name;
	}

	private string name {
		get{ 
			return _name.getText ();
		}
	}

	protected override string getEnglishText(){
		return "Increase Health for " + name;
	}

	protected override string getSpanishText(){
		return "Incrementar salud para la " + name;
	}

	protected override string getRussianText(){
		return "Увеличивает здоровье " + name;
	}

	protected override string getItalianText(){
		return "Aumenta la Salute per le Unità del " + name;
	}

	protected override string getChineseSimpleText(){
		// The literal {0} remains in the phrase and name is appended at the end. For a name X, the
		// result is "增加{0}生命X".
		return "增加{0}生命" + name;
	}

	protected override string getChineseTradText(){
		return "增加{0}生命" + name;
	}

	protected override string getJapaneseText(){
		return name + "のライフを増加する";
	}

	protected override string getGermanText(){
		return "Erhöht das Leben der " + name;
	}

	protected override string getFrenchText(){
		return "Augmenter la santé de " + name;
	}

	protected override string getVietNamText(){
		return "Tăng máu cho " + name;
	}

	protected override string getDutchText(){
		return "Verhoog leven van " + name;
	}

	protected override string getTurkishText(){
		// The Turkish text is fixed and does not read name.
		return "Kapının Canını arttırır";
	}
}
