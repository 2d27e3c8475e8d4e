/// <summary>
/// Supplies the localized description of a hero skill: it pierces two more enemy lines for each
/// fury gained and deals area damage. Each override returns one fixed literal for one language, so
/// the result depends only on which override is called, never on instance state.
/// </summary>
public class Hero499DesSkillLanguage : BaseLanguageAdapter {

	/// <summary>
	/// Empty constructor; the class keeps no fields.
	/// </summary>
	public Hero499DesSkillLanguage () {
	}
	protected override string getEnglishText () {
		return "Black Knight penetrates through 2 more enemy lines for each fury gained, and cause area damages";
	}
	protected override string getSpanishText () {
		return "Black Knight penetra 2 o más filas enemigas por cada furia ganada, y causa daños de áreas.";
	}
	protected override string getRussianText () {
		return "Копейщик проникает в полчища врагов на 2 дополнительных ряда за каждую полученную ярость";
	}
	protected override string getItalianText () {
		// In a C# string literal, \' yields a plain apostrophe.
		return "Black Knight penetra in altre 2 linee nemiche per ciascuna furia che guadagna e causa danni sull\'area";
	}
	protected override string getChineseSimpleText () {
		// Written as Unicode escape sequences, so these characters stay ASCII in the source file
		// while the returned string holds the decoded characters.
		return "\u5bf9\u4e8e\u6bcf\u4e00\u6b21\u83b7\u5f97\u7684\u6124\u6012\uff0c\u84dd\u745f\u7a7f\u8d8a2\u4e2a\u654c\u65b9\u7ebf\uff0c\u9020\u6210\u5730\u533a\u4f24\u5bb3";
	}
	protected override string getChineseTradText () {
		return "\u5c0d\u65bc\u6bcf\u4e00\u6b21\u7372\u5f97\u7684\u61a4\u6012\uff0c\u85cd\u745f\u7a7f\u8d8a2\u500b\u6575\u65b9\u7dda\uff0c\u9020\u6210\u5730\u5340\u50b7\u5bb3";
	}
	protected override string getJapaneseText () {
		return "\u5404\u30d5\u30e5\u30fc\u30ea\u30fc\u3054\u3068\u306b\u8ffd\u52a0\u30672\u5217\u306e\u6575\u306e\u6226\u7dda\u3092\u8cab\u901a\u3057\u3001\u30a8\u30ea\u30a2\u30c0\u30e1\u30fc\u30b8\u3092\u751f\u307f\u51fa\u3059\u3002";
	}
	protected override string getGermanText () {
		// The literal ends with a trailing space, which is part of the returned text.
		return "Für jede gewonnene Wut dringt der Lanzenreiter durch 2 weitere feindliche Linien und verursacht Flächenschäden ";
	}
	protected override string getFrenchText () {
		return "Black Knight pénètre à travers 2 lignes ennemies de plus pour chaque furie gagnée et cause des dégâts de zone.";
	}
	protected override string getVietNamText () {
		return "Black Knight đâm xuyên qua 2 hàng kẻ thù cho mỗi điểm cuồng nộ, và gây ra thiệt hại khu vực";
	}
	protected override string getDutchText () {
		return "Black Knight dringt door 2 extra rijen heen voor elk woede level dat hij heeft. De lansier doet gebied schade";
	}
	protected override string getTurkishText () {
		return "Black Knight Mızraklı Süvari kazandığı her öfke için 2 düşman sırasına daha girer, ve alan hasarı verir";
	}
}
