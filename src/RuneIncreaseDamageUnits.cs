/// <summary>
/// Builds a damage-increase label for units in twelve languages, mostly by passing the wrapped
/// adapter's text to string.Format as {0}. The Russian, Italian and both Chinese variants pick
/// special wordings through exact, case-sensitive comparisons on that text. Each comparison calls
/// getText again through the name property.
/// </summary>
public class RuneIncreaseDamageUnits : BaseLanguageAdapter
{
	private BaseLanguageAdapter _name;

	public RuneIncreaseDamageUnits(BaseLanguageAdapter name){
		_name = name;
	}

	private string name {
		get{ 
			return _name.getText ();
		}
	}

	protected override string getEnglishText(){
		return string.Format ("Increase Damage for {0} Units", name);	
	}

	protected override string getSpanishText(){
		return string.Format ("Aumentar daño para las unidades de {0}", name);	
	}

	protected override string getRussianText(){
		// Only "жнеца" gets the hyphenated "юнитам-жнецам" form. Other names follow "юнитам" after
		// a space.
		if (name.Equals ("жнеца")) {
			return string.Format ("Увеличивает урон юнитам-{0}м", name);
		} else {
			return string.Format ("Увеличивает урон юнитам {0}", name);
		}
	}

	protected override string getItalianText(){
		// With no arguments, string.Format returns these three placeholder-free phrases unchanged.
		// Any unlisted name uses the "del {0}" form.
		if (name.Equals ("Avanguardia")) {
			return string.Format ("Aumenta il Danno per le Unità d'Avanguardia");
		}else if (name.Equals ("Mietitore")) {
			return string.Format("Aumenta il Danno per le Unità Mietitrici");	
		}else if (name.Equals ("Supporto")) {
			return string.Format ("Aumenta il Danno per le Unità di Supporto");	
		}else{
			return string.Format("Aumenta il Danno per le Unità del {0}", name);	
		}
	}

	protected override string getChineseSimpleText(){
		// Three exact simplified-script names get their own text. Any other name returns the final
		// fixed string, which does not include name.
		if (name.Equals ("先锋")) {
			return "增加先锋单位的伤害";
		}else if (name.Equals ("收割者")) {
			return "增加收割单位的伤害";
		}else if (name.Equals ("支持者")) {
			return "增加支持单位的伤害";
		}
		else{
			return "增加骑兵部队的伤害";
		}
	}

	protected override string getChineseTradText(){
		// Compares against the traditional-script "先鋒", so only that spelling reaches the first
		// branch.
		if (name.Equals ("先鋒")) {
			return "增加先鋒單位的傷害";
		}else if (name.Equals ("收割者")) {
			return "增加收割單位的傷害";
		}else if (name.Equals ("支持者")) {
			return "增加支持單位的傷害";
		}
		else{
			return "增加騎兵部隊的傷害";
		}
	}

	protected override string getJapaneseText(){
		return string.Format ("{0}の与えるダメージを増加する", name);	
	}

	protected override string getGermanText(){
		return string.Format ("Erhöht den Schaden der {0}-Einheiten", name);	
	}

	protected override string getFrenchText(){
		return string.Format ("Augmenter les dommages des unités {0}", name);
	}

	protected override string getVietNamText(){
		// The Vietnamese and Dutch results end with a space after name.
		return string.Format ("Tăng sát thương cho lính {0} ", name);
	}

	protected override string getDutchText(){
		return string.Format ("Verhoog schade van {0} eenheid ", name);
	}

	protected override string getTurkishText(){
		// The Turkish text concatenates, placing name before "birliklerin".
		return name + " birliklerin Hasarını arttırır";
	}
}
