/// <summary>
/// Gives the fixed title for building a supporter warship to level 1, with one protected override
/// for each of twelve languages and no stored state. Callers read it through getText, which is
/// inherited from BaseLanguageAdapter. The supporter warship dialog adapter uses this title only
/// while the building's level is 0. After that, it switches to the upgrade title, which takes a
/// level number.
/// </summary>
public class TitleBuildSupporterWarship : BaseLanguageAdapter
{
	public TitleBuildSupporterWarship ()
	{
	}

	protected override string getSpanishText ()
	{
		return "Construir barco de guerra defensor de nivel 1";
	}

	protected override string getRussianText ()
	{
		return "Построить Вспомогательный корабль Уровня 1";
	}

	protected override string getEnglishText ()
	{
		return "Build Supporter Warship To Level 1";
	}

	protected override string getItalianText ()
	{
		return "Costruisci una Nave da Guerra di Supporto al Livello 1";
	}

	protected override string getChineseSimpleText ()
	{
		return "建立支持者军舰到1级";
	}

	protected override string getChineseTradText ()
	{
		return "建立支持者軍艦到1級";
	}

	protected override string getJapaneseText ()
	{
		return "援護部隊の軍艦 レベル1を作る";
	}

	protected override string getGermanText ()
	{
		return "Baue Helfer-Kriegsschiff Level 1";
	}

	protected override string getFrenchText ()
	{
		return  "Construire Navire de guerre de Support au niveau 1";
	}

	protected override string getVietNamText ()
	{
		return "Xây dựng tàu chiến cung binh level 1";
	}

	protected override string getDutchText ()
	{
		return "Bouw supporter oorlogsschip tot level 1";
	}

	protected override string getTurkishText ()
	{
		return "Destekçi Savaş gemisini inşa et";
	}
}
