/// <summary>
/// Supplies the note that some troops are locked in certain puzzles. ChangeTroopHelpDialog writes
/// it into text5 at start. Each of the twelve overrides returns one fixed sentence, with no state
/// or formatting.
/// </summary>
public class Text5ChangeTroopHelpLanguage : BaseLanguageAdapter {

	public Text5ChangeTroopHelpLanguage ()
	{
	}

	protected override string getEnglishText ()
		{
			return "Some troops will be locked in certain puzzles";
		}
		protected override string getSpanishText ()
		{
			return "Algunos tipos de tropas estarán bloqueados en ciertos acertijos";
		}

		protected override string getRussianText ()
		{
			return "Некоторые виды войск будут заблокированы головоломками";
		}

		protected override string getItalianText ()
		{
			return "Alcuni tipi di truppe saranno bloccati in degli indovinelli";
		}

		protected override string getChineseSimpleText ()
		{
			return "部队的类型将被锁定在证词拼图中";
		}

		protected override string getChineseTradText ()
		{
			return "部隊的類型將被鎖定在證詞拼圖中";
		}

		protected override string getJapaneseText ()
		{
			return "特定の種類の部隊はパズルによってロックされます";
		}

		protected override string getGermanText ()
		{
			// The German string ends in a trailing space, as does the Turkish one. That space is
			// returned with the text and counts toward the label's width.
			return "Manche Truppenarten werden in bestimmte Puzzles gesperrt ";
		}

		protected override string getFrenchText ()
		{
			// French and Turkish end with a full stop; the other languages have none.
			return "Certains types de troupes seront bloqués dans certains puzzles.";
		}

		protected override string getVietNamText ()
		{
			return "Một số lính sẽ bị khóa trong một số câu đố";
		}
		protected override string getDutchText ()
		{
			return "Sommige eenheden zijn opgesloten achter bepaalde puzzels";
		}

		protected override string getTurkishText ()
		{
			return "Bazı birlikler belirli bulmacalarda kilitli olacak. ";
		}
	}
