/// <summary>
/// Gives the fixed title for building an infantry warship to level 1, with one protected override
/// for each of twelve languages and no stored state. Callers read it through getText, which is
/// inherited from BaseLanguageAdapter. The infantry warship dialog adapter uses this title only
/// while the building's level is 0. After that, it switches to the upgrade title, which takes a
/// level number.
/// </summary>
public class TitleBuildInfantryWarship : BaseLanguageAdapter
{
	public TitleBuildInfantryWarship ()
	{
	}

	protected override string getSpanishText ()
	{
		return "Construir barco de guerra de vanguardia de nivel 1";
	}

	protected override string getRussianText ()
	{
		return "Построить Авангардный корабль Уровня 1";
	}

	protected override string getEnglishText ()
	{
		return "Build Vanguard Warship To Level 1";
	}

	protected override string getItalianText ()
	{
		return "Costruisci una Nave da Guerra Avanguardia al Livello 1";
	}

	protected override string getChineseSimpleText ()
	{
		return "建立先锋军舰到1级";
	}

	protected override string getChineseTradText ()
	{
		return "建立先鋒軍艦到1級";
	}

	protected override string getJapaneseText ()
	{
		return "前衛部隊の軍艦 レベル1を作る";
	}

	protected override string getGermanText ()
	{
		return "Baue Vanguard-Kriegsschiff Level 1";
	}

	protected override string getFrenchText ()
	{
		return "Construire Navire de guerre d'Avant-garde au niveau 1";
	}

	protected override string getVietNamText ()
	{
		return "Xây dựng tàu chiến bộ binh level 1";
	}

	protected override string getDutchText ()
	{
		return "Bouw Vanguard Warship naar niveau 1";
	}

	protected override string getTurkishText ()
	{
		return "Öncü Savaş gemisini inşa et";
	}
}
