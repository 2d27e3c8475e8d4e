/// <summary>
/// Builds an armor-increase label for units in twelve languages, mostly by filling {0} through
/// string.Format with the wrapped adapter's text. The Russian, Italian and both Chinese variants
/// choose special wordings by comparing that text against exact strings. The name property calls
/// getText again for each comparison.
/// </summary>
public class RuneIncreaseArmorUnits : BaseLanguageAdapter
{
	private BaseLanguageAdapter _name;

	public RuneIncreaseArmorUnits(BaseLanguageAdapter name){
		_name = name;
	}

	private string name {
		get{ 
			return _name.getText ();
		}
	}

	protected override string getEnglishText(){
		return string.Format ("Increase Armor for {0} Units", name);	
	}

	protected override string getSpanishText(){
		return string.Format ("Incrementar armadura para las unidades de {0}", name);	
	}

	protected override string getRussianText(){
		// For "жнеца", the hyphen and the trailing "м" form "юнитам-жнецам". Any other name is
		// inserted after a space.
		if (name.Equals ("жнеца")) {
			return string.Format ("Увеличивает броню юнитам-{0}м", name);
		} else {
			return string.Format ("Увеличивает броню юнитам {0}", name);
		}
	}

	protected override string getItalianText(){
		// The three listed names get fixed phrases that do not use name at all. Any other name
		// falls through to the "del {0}" form, so a name X gives "Aumenta l'Armatura per le Unità
		// del X".
		if (name.Equals ("Avanguardia")) {
			return "Aumenta l'Armatura per le Unità d'Avanguardia";	
		}else if (name.Equals ("Mietitore")) {
			return "Aumenta l'Armatura per le Unità Mietitrici";	
		}else if (name.Equals ("Supporto")) {
			return "Aumenta l'Armatura per le Unità di Supporto";	
		}else{
			return string.Format ("Aumenta l'Armatura per le Unità del {0}", name);
		}
	}

	protected override string getChineseSimpleText(){
		// Only the three exact simplified-script names have their own text. Every other name
		// returns the final fixed string, which does not include name.
		if (name.Equals ("先锋")) {
			return "为先锋单位增加护甲";
		}else if (name.Equals ("收割者")) {
			return "增加收割单位的装甲";
		}else if (name.Equals ("支持者")) {
			return "增加护腿单位";
		}
		else{
			return "增加骑兵部队的装甲";
		}
	}

	protected override string getChineseTradText(){
		// Matches the traditional-script spelling "先鋒", so the simplified "先锋" would not match
		// here and would fall through to the final fixed string.
		if (name.Equals ("先鋒")) {
			return "為先鋒單位增加護甲";
		}else if (name.Equals ("收割者")) {
			return "增加收割單位的裝甲";
		}else if (name.Equals ("支持者")) {
			return "增加護腿單位";
		}
		else{
			return "增加騎兵部隊的裝甲";
		}
	}

	protected override string getJapaneseText(){
		return string.Format ("{0}のアーマーを増加する", name);
	}

	protected override string getGermanText(){
		return string.Format ("Erhöht die Rüstung der {0}-Einheiten", name);	
	}

	protected override string getFrenchText(){
		return string.Format ("Augmenter l'Armure des unités {0}", name);
	}

	protected override string getVietNamText(){
		return string.Format ("Tăng giáp cho lính {0}", name);
	}

	protected override string getDutchText(){
		return string.Format ("Verhoog pantser van {0} eenheid", name);	
	}

	protected override string getTurkishText(){
		// The Turkish text concatenates instead of formatting and places name before the phrase.
		return name + " birliklerin Zırhını arttırır";
	}
}
