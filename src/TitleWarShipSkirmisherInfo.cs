/// <summary>
/// Title for the reaper warship dialog, requested by SkirmisherWarshipInfoDialogAdapter.getTitle.
/// It keeps the building and formats its level into a per-language template. Twelve overrides each
/// place {0} where their language puts the number.
/// </summary>
public class TitleWarShipSkirmisherInfo : BaseLanguageAdapter
{
	/// <summary>
	/// Every override dereferences this field, so it has to be non-null before getText is called.
	/// </summary>
	private BuildingV2 b;
	
	public TitleWarShipSkirmisherInfo(BuildingV2 b)
	{
		this.b = b;
	}
	
	protected override string getSpanishText ()
	{
		return string.Format("Barco de guerra segador Nivel {0}", b.level);
	}
	
	protected override string getRussianText ()
	{
		return string.Format("Жнец-корабль Уровень {0}", b.level);
	}
	
	protected override string getEnglishText ()
	{
		// Level 2 gives "Reaper Warship Level 2". The value is read fresh on each call.
		return string.Format("Reaper Warship Level {0}", b.level);
	}
	
	protected override string getItalianText ()
	{
		return string.Format("Nave da Guerra Mietitrice Livello {0}", b.level);
	}
	
	protected override string getChineseSimpleText ()
	{
		return string.Format("{0}等级收割者", b.level);
	}
	
	protected override string getChineseTradText ()
	{
		// The number comes first in both Chinese templates: level 2 gives "2等级收割者".
		return string.Format("{0}等级收割者", b.level);
	}
	
	protected override string getJapaneseText ()
	{
		return string.Format("死神の軍艦 レベル{0}", b.level);
	}
	
	protected override string getGermanText ()
	{
		return string.Format("Reaper Level {0}", b.level);
	}
	
	protected override string getFrenchText ()
	{
		return string.Format("Vaisseau de guerre de Faucheur Niveau {0}", b.level);
	}
	
	protected override string getVietNamText ()
	{
		return string.Format("Tàu chiến súng Level {0}", b.level);
	}
	
	protected override string getDutchText ()
	{
		return string.Format("Reaper oorlogsschip Niveau {0}", b.level);
	}
	
	protected override string getTurkishText ()
	{
		// Turkish leads with the level and ends with a trailing space, which stays in the title.
		return string.Format("Seviye {0} Biçici Savaş gemisi ", b.level);
	}
}
