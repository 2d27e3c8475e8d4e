/// <summary>
/// Supplies the descriptive note shared by the attack and defence colossus adapters. Each of the
/// twelve overrides returns one fixed sentence with no placeholder, so both colossus dialogs
/// receive the same string from this class.
/// </summary>
public class NoteColosusInfo : BaseLanguageAdapter
{
	/// <summary>
	/// Takes no building, so none of the twelve texts can vary with level or type.
	/// </summary>
	public NoteColosusInfo ()
	{
	}

	override protected string getSpanishText()
	{
		return "El Coloso crea una poderosa runa que aumenta la efectividad de las tropas";
	}

	override protected string getRussianText()
	{
		// Some versions, such as this one, end with a full stop and others, such as English, do
		// not. Each string is returned exactly as written.
		return "Колоссы создают могущественные руны, увеличивающие эффективность войск.";
	}

	override protected string getEnglishText()
	{
		return "Colossus creates a powerful Rune that increases troop's effectiveness";
	}

	override protected string getItalianText()
	{
		return "Il Colosso crea una Runa potente che aumenta l'efficienza delle truppe";
	}

	override protected string getChineseSimpleText()
	{
		return "巨人创造了一个强大的符文，提高了部队的效能";
	}

	override protected string getChineseTradText()
	{
		return "巨人創造了一個強大的符文，提高了部隊的效能";
	}

	override protected string getJapaneseText()
	{
		return "部隊の効率性能を上げる、強力なルーンを生み出します。";
	}

	override protected string getGermanText()
	{
		return "Der Koloss erschafft eine mächtige Rune, die die Effektivität der Truppen verbessert.";
	}

	override protected string getFrenchText()
	{
		return "Le Colosse crée une Rune puissante qui augmente l'efficacité des troupes.";
	}

	override protected string getVietNamText()
	{
		// The trailing space is kept in the returned text.
		return "Tượng tạo ra các viên rune mạnh giúp tăng sức mạnh của đội lính ";
	}

	override protected string getDutchText()
	{
		return "Colossus creëert een krachtige Rune die de effectiviteit van troepen verhoogt";
	}

	override protected string getTurkishText()
	{
		return "Dev Heykel askerlerinin etkisini arttıran kuvvetli Rünler üretir";
	}
}
