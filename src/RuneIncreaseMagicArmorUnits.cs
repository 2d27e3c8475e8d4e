/// <summary>
/// Builds a magic-shield increase label for units in twelve languages, mostly by passing the
/// wrapped adapter's text to string.Format as {0}. The Russian, Italian and both Chinese variants
/// select special wordings through exact, case-sensitive comparisons against that text. Because
/// name is a property, each comparison calls getText again.
/// </summary>
public class RuneIncreaseMagicArmorUnits : BaseLanguageAdapter
{
	private BaseLanguageAdapter _name;

	public RuneIncreaseMagicArmorUnits(BaseLanguageAdapter name){
		_name = name;
	}

	private string name {
		get{ 
			return _name.getText ();
		}
	}

	protected override string getEnglishText(){
		return string.Format ("Increase Magic Shield for {0} Units", name);	
	}

	protected override string getSpanishText(){
		return string.Format ("Incrementar escudo mágico para las unidades de {0}", name);	
	}

	protected override string getRussianText(){
		// Only "жнеца" takes the hyphenated form "юнитам-жнецам". Other names are placed after
		// "юнитам" and a space.
		if (name.Equals ("жнеца")) {
			return string.Format ("Увеличивает магический щит юнитам-{0}м", name);
		} else {
			return string.Format ("Увеличивает магический щит юнитам {0}", name);
		}
	}

	protected override string getItalianText(){
		// The three listed names return fixed phrases without name, since string.Format without
		// arguments leaves them as they are. Any other name uses "del {0}", so a name X gives
		// "Aumenta lo Scudo Magico per le Unità del X".
		if (name.Equals ("Avanguardia")) {
			return string.Format ("Aumenta lo Scudo Magico per le Unità d'Avanguardia");
		}else if (name.Equals ("Mietitore")) {
			return string.Format("Aumenta lo Scudo Magico per le Unità Mietitrici");	
		}else if (name.Equals ("Supporto")) {
			return string.Format ("Aumenta lo Scudo Magico per le Unità di Supporto");	
		}else{
			return string.Format("Aumenta lo Scudo Magico per le Unità del {0}", name);	
		}
	}

	protected override string getChineseSimpleText(){
		// Three exact simplified-script names have their own text. Every other name returns the
		// final fixed string, which leaves name out.
		if (name.Equals ("先锋")) {
			return "为先锋单位增加魔法盾";
		}else if (name.Equals ("收割者")) {
			return "增加收割单位的魔法盾";
		}else if (name.Equals ("支持者")) {
			return "增加支持者单位的魔法盾";
		}
		else{
			return "增加骑兵部队的魔法盾";
		}
	}

	protected override string getChineseTradText(){
		// Matches the traditional-script "先鋒", so a simplified-script name does not reach this
		// branch.
		if (name.Equals ("先鋒")) {
			return "為先鋒單位增加魔法盾";
		}else if (name.Equals ("收割者")) {
			return "增加收割單位的魔法盾";
		}else if (name.Equals ("支持者")) {
			return "增加支持者單位的魔法盾";
		}
		else{
			return "增加騎兵部隊的魔法盾";
		}
	}

	protected override string getJapaneseText(){
		return string.Format ("{0}の魔法シールドを増加する", name);	
	}

	protected override string getGermanText(){
		// The German text joins name with a hyphen to "Einheiten", so a name X gives
		// "X-Einheiten".
		return string.Format ("Erhöht das magische Schild der {0}-Einheiten", name);	
	}

	protected override string getFrenchText(){
		return string.Format ("Augmenter le Bouclier Magique des unités {0}", name);
	}

	protected override string getVietNamText(){
		return string.Format ("Tăng giáp phép cho lính {0} ", name);
	}

	protected override string getDutchText(){
		return string.Format ("Verhoog magisch schild van {0} eenheid", name);	
	}

	protected override string getTurkishText(){
		// The Turkish text concatenates rather than formatting, placing name before "birliklerin".
		return name + " birliklerin Büyü Kalkanını arttırır";
	}
}
