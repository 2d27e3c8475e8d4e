/// <summary>
/// Builds an armor-increase label in twelve languages by concatenating the wrapped adapter's text
/// before or after a fixed phrase, following each language's word order. No placeholder appears in
/// any variant, so the returned text is already complete.
/// </summary>
public class RuneIncreaseArmorGate : BaseLanguageAdapter
{
	private BaseLanguageAdapter _name;

	/// <summary>
	/// The adapter passed in supplies the name. It is read again on every call to the text methods,
	/// not stored as a string.
	/// </summary>
	public RuneIncreaseArmorGate(BaseLanguageAdapter name){
		_name = name;
	}

	private string name {
		get{ 
			return _name.getText ();
		}
	}

	protected override string getEnglishText(){
		return "Increase Armor for " + name;
	}

	protected override string getSpanishText(){
		return "Incrementar armadura para la " + name;
	}

	protected override string getRussianText(){
		return "Увеличивает броню " + name;
	}

	protected override string getItalianText(){
		return "Aumenta l'Armatura per le Unità del " + name;
	}

	protected override string getChineseSimpleText(){
		return "給" + name + "增加护甲";
	}

	protected override string getChineseTradText(){
		return "給" + name + "增加護甲";
	}

	protected override string getJapaneseText(){
		return name + "のアーマーを増加する";
	}

	protected override string getGermanText(){
		return "Erhöht die Rüstung der " + name;
	}

	protected override string getFrenchText(){
		return "Augmenter l'Armure de " + name;
	}

	protected override string getVietNamText(){
		return "Tăng giáp cho " + name;
	}

	protected override string getDutchText(){
		return "Verhoog pantser van " + name;
	}

	protected override string getTurkishText(){
		// The Turkish text is fixed and never reads name, so the wrapped adapter has no effect on
		// it.
		return "Kapının Zırhını arttırır";
	}
}
