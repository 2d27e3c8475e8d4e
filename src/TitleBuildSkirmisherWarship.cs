/// <summary>
/// Gives the fixed title for building a skirmisher warship to level 1, with one protected override
/// for each of twelve languages and no stored state. Callers read it through getText, which is
/// inherited from BaseLanguageAdapter. The skirmisher warship dialog adapter uses this title only
/// while the building's level is 0. After that, it switches to the upgrade title, which takes a
/// level number.
/// </summary>
public class TitleBuildSkirmisherWarship : BaseLanguageAdapter
{
	public TitleBuildSkirmisherWarship ()
	{
	}

	protected override string getSpanishText ()
	{
		return "Construir barco de guerra segador de nivel 1";
	}

	protected override string getRussianText ()
	{
		return "Построить Жнец-корабль Уровня 1";
	}

	protected override string getEnglishText ()
	{
		return "Build Reaper Warship To Level 1";
	}

	protected override string getItalianText ()
	{
		return "Costruisci una Nave da Guerra Mietitrice al Livello 1";
	}

	protected override string getChineseSimpleText ()
	{
		return "建造收割军舰到1级";
	}

	protected override string getChineseTradText ()
	{
		return "建造收割軍艦到1級";
	}

	protected override string getJapaneseText ()
	{
		return "死神の軍艦 レベル1を作る";
	}

	protected override string getGermanText ()
	{
		return "Baue Reaper-Kriegsschiff Level 1";
	}

	protected override string getFrenchText ()
	{
		return "Construire Navire de guerre de Faucheur au niveau 1";
	}

	protected override string getVietNamText ()
	{
		return "Xây dựng tàu chiến súng binh level 1";
	}

	protected override string getDutchText ()
	{
		return "Bouw Reaper oorlogsschip tot niveau 1";
	}

	protected override string getTurkishText ()
	{
		return "Biçici Savaş gemisini inşa et";
	}
}
