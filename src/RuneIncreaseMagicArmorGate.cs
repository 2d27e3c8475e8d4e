/// <summary>
/// Builds a magic-shield increase label in twelve languages around the wrapped adapter's text. Most
/// variants concatenate name into a fixed phrase at the position its language requires. The text is
/// read afresh from the adapter through the name property on every call.
/// </summary>
public class RuneIncreaseMagicArmorGate : BaseLanguageAdapter
{
	private BaseLanguageAdapter _name;

	public RuneIncreaseMagicArmorGate(BaseLanguageAdapter name){
		_name = name;
	}

	private string name {
		get{ 
			return _name.getText ();
		}
	}

	protected override string getEnglishText(){
		return "Increase Magic Shield for " + name;
	}

	protected override string getSpanishText(){
		return "Incrementar escudo mágico para la " + name;
	}

	protected override string getRussianText(){
		return "Увеличивает магический щит " + name;
	}

	protected override string getItalianText(){
		return "Aumenta lo Scudo Magico per le Unità del " + name;
	}

	protected override string getChineseSimpleText(){
		// The phrase keeps a literal {0} and appends name after it. For a name X, the result is
		// "增加{0}的魔法盾X", with the placeholder still unfilled.
		return "增加{0}的魔法盾" + name;
	}

	protected override string getChineseTradText(){
		return "增加{0}的魔法盾" + name;
	}

	protected override string getJapaneseText(){
		return name + "の魔法シールドを増加する";
	}

	protected override string getGermanText(){
		return "Erhöht das magische Schild der " + name;
	}

	protected override string getFrenchText(){
		return "Augmenter le Bouclier Magique de " + name;
	}

	protected override string getVietNamText(){
		return "Tăng giáp phép cho " + name;
	}

	protected override string getDutchText(){
		return "Verhoog magisch schild van " + name;
	}

	protected override string getTurkishText(){
		// The Turkish text is fixed and never reads name, so the wrapped adapter does not change
		// it.
		return "Kapının Büyü Kalkanını arttırır";
	}
}
