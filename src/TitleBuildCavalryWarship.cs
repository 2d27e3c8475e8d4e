/// <summary>
/// Gives the fixed title for building a cavalry warship to level 1, with one protected override for
/// each of twelve languages and no stored state. Callers read it through getText, which is
/// inherited from BaseLanguageAdapter. The cavalry warship dialog adapter uses this title only
/// while the building's level is 0. After that, it switches to the upgrade title, which takes a
/// level number.
/// </summary>
public class TitleBuildCavalryWarship : BaseLanguageAdapter
{
	public TitleBuildCavalryWarship ()
	{
	}

	protected override string getSpanishText ()
	{
		return "Construir barco de guerra de caballería de nivel 1";
	}

	protected override string getRussianText ()
	{
		return "Построить Кавалерийский корабль Уровня 1";
	}

	protected override string getEnglishText ()
	{
		return "Build Cavalry Warship To Level 1";
	}

	protected override string getItalianText ()
	{
		return "Costruisci una Nave da Guerra Calvario al Livello 1";
	}

	protected override string getChineseSimpleText ()
	{
		return "建造骑兵军舰到1级";
	}

	protected override string getChineseTradText ()
	{
		return "建造騎兵軍艦到1級";
	}

	protected override string getJapaneseText ()
	{
		return "奇兵隊の軍艦 レベル1を作る";
	}

	protected override string getGermanText ()
	{
		return "Baue Kavallerie-Kriegsschiff Level 1";
	}

	protected override string getFrenchText ()
	{
		return "Construire Navire de guerre de Cavalerie au niveau 1";
	}

	protected override string getVietNamText ()
	{
		return "Xây dựng tàu chiến kỵ binh level 1";
	}

	protected override string getDutchText ()
	{
		return "Bouw Cavalerieoorlogsschip tot niveau 1";
	}

	protected override string getTurkishText ()
	{
		return "Süvari Savaş gemisini inşa et";
	}
}
