/// <summary>
/// Gives the magic gate's note, returned by MagicWallInfoDialogAdapter.getNote(), as twelve
/// constant sentences. The 50% figure is typed into each one rather than computed from game data.
/// </summary>
public class NoteMagicGateInfo : BaseLanguageAdapter {
	protected override string getSpanishText ()
	{
		return "Tiene un escudo mágico equivalente a un 50% de salud de puerta";
	}

	protected override string getRussianText ()
	{
		return "Имеют магические щит, равный 50% здоровья ворот";
	}

	protected override string getEnglishText ()
	{
		// Keep the 50% value in step across all twelve languages; nothing compares them with each
		// other or with the actual shield ratio, so an edit in one string leaves the others
		// unchanged.
		return "Has magic shield equivalent to 50% of gate health";
	}

	protected override string getItalianText ()
	{
		return "Ha uno scudo magico che equivale al 50% della salute del portone";
	}

	protected override string getChineseSimpleText ()
	{
		return "有魔术盾相当于门卫的50％";
	}

	protected override string getChineseTradText ()
	{
		return "有魔術盾相當於門衛的50％";
	}

	protected override string getJapaneseText ()
	{
		return "扉のライフの50%に等しい魔法シールドを持つ";
	}

	protected override string getGermanText ()
	{
		return "Hat ein magisches Schild, entspricht dem Leben des Tors zu 50% ";
	}

	protected override string getFrenchText ()
	{
		return "Dispose d'un bouclier magique équivalent à 50% de la santé de la porte";
	}

	protected override string getVietNamText ()
	{
		return "Có 1 lớp lá chắn phép thuật bằng 50% lượng máu của nó";
	}

	protected override string getDutchText ()
	{
		return "Heeft een magisch schild dat overeenkomt met 50% van de poortheide";
	}
	
	protected override string getTurkishText ()
	{
		return "Kapı canının %50'sine eş büyü kalkanına sahiptir";
	}
}
