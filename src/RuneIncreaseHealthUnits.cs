/// <summary>
/// Builds a health-increase label for units in twelve languages, mostly by formatting the wrapped
/// adapter's text into {0}. The Russian, Italian and both Chinese variants branch on exact,
/// case-sensitive matches of that text. Each branch test calls getText again through the name
/// property.
/// </summary>
public class RuneIncreaseHealthUnits : BaseLanguageAdapter
{
	private BaseLanguageAdapter _name;

	public RuneIncreaseHealthUnits(BaseLanguageAdapter name){
		_name = name;
	}

	private string name {
		get{ 
			return _name.getText ();
		}
	}

	protected override string getEnglishText(){
		return string.Format ("Increase Health for {0} Units", name);	
	}

	protected override string getSpanishText(){
		return string.Format ("Incrementar salud para las unidades de {0}", name);	
	}

	protected override string getRussianText(){
		// The hyphen and "м" turn "жнеца" into "юнитам-жнецам". Other names follow after a space.
		if (name.Equals ("жнеца")) {
			return string.Format ("Увеличивает здоровье юнитам-{0}м", name);
		} else {
			return string.Format ("Увеличивает здоровье юнитам {0}", name);
		}
	}

	protected override string getItalianText(){
		// The three listed names return fixed phrases that omit name. Anything else takes the "del
		// {0}" form, so a name X gives "Aumenta la Salute per le Unità del X".
		if (name.Equals ("Avanguardia")) {
			return string.Format ("Aumenta la Salute per le Unità d'Avanguardia");
		}else if (name.Equals ("Mietitore")) {
			return string.Format("Aumenta la Salute per le Unità Mietitrici");
		}else if (name.Equals ("Supporto")) {
			return string.Format ("Aumenta la Salute per le Unità di Supporto");	
		}else{
			return string.Format("Aumenta la Salute per le Unità del {0}", name);
		}
	}

	protected override string getChineseSimpleText(){
		// Only the three exact simplified-script names get their own text. Every other name
		// returns the last fixed string, which does not include name.
		if (name.Equals ("先锋")) {
			return "增加先锋单位生命";
		}else if (name.Equals ("收割者")) {
			return "增加收益单位的生命";
		}else if (name.Equals ("支持者")) {
			return "增加支持单位的生命";	
		}
		else{
			return "增加骑兵单位的生命";	
		}
	}

	protected override string getChineseTradText(){
		// Checks the traditional-script "先鋒", so the simplified spelling would fall through to the
		// final fixed string.
		if (name.Equals ("先鋒")) {
			return "增加先鋒單位生命";
		}else if (name.Equals ("收割者")) {
			return "增加收益單位的生命";
		}else if (name.Equals ("支持者")) {
			return "增加支持單位的生命";	
		}
		else{
			return "增加騎兵單位的生命";	
		}
	}

	protected override string getJapaneseText(){
		return string.Format ("{0}のライフを増加する", name);	
	}

	protected override string getGermanText(){
		return string.Format("Erhöht das Leben der {0}-Einheiten", name);	
	}

	protected override string getFrenchText(){
		return string.Format ("Augmenter la santé des unités {0}", name);
	}

	protected override string getVietNamText(){
		return string.Format ("Tăng máu cho lính {0} ", name);
	}

	protected override string getDutchText(){
		// The Dutch result inserts "de" before name and ends with a space.
		return string.Format ("Verhoog leven van de {0} eenheid ", name);
	}

	protected override string getTurkishText(){
		// The Turkish text concatenates, putting name before the phrase.
		return name + " birliklerin Canını arttırır";
	}
}
