/// <summary>
/// Builds a damage-increase label in twelve languages around the wrapped adapter's text. Most
/// variants concatenate name into a fixed phrase, placing it where each language puts the target of
/// the increase.
/// </summary>
public class RuneIncreaseDamageTower : BaseLanguageAdapter
{
	private BaseLanguageAdapter _name;

	public RuneIncreaseDamageTower(BaseLanguageAdapter name){
		_name = name;
	}

	private string name {
		get{ 
			return _name.getText ();
		}
	}

	protected override string getEnglishText(){
		return "Increase Damage for " + name;
	}

	protected override string getSpanishText(){
		return "Aumentar daño para la " + name;
	}

	protected override string getRussianText(){
		return "Увеличивает урон юнитам " + name;
	}

	protected override string getItalianText(){
		return "Aumenta il Danno per le Unità della " + name;
	}

	protected override string getChineseSimpleText(){
		// The literal {0} stays inside the phrase and name is appended after it, so the result
		// still holds an unfilled placeholder. The traditional variant below does the same.
		return "增加{0}的伤害" + name;
	}

	protected override string getChineseTradText(){
		return "增加{0}的傷害" + name;
	}

	protected override string getJapaneseText(){
		return name + "の与えるダメージを増加する";
	}

	protected override string getGermanText(){
		return "Erhöht den Schaden der " + name;
	}

	protected override string getFrenchText(){
		return "Augmenter les dommages de " + name;
	}

	protected override string getVietNamText(){
		return "Tăng sát thương cho " + name;
	}

	protected override string getDutchText(){
		return "Verhoog schade van " + name;
	}

	protected override string getTurkishText(){
		// The Turkish text is fixed and never reads name.
		return "Kulenin Hasarını arttırır";
	}
}
