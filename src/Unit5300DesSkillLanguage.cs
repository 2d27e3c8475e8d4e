/// <summary>
/// Returns fixed descriptions of a magic shield sized relative to gate health, across twelve
/// language overrides. Each is a standalone literal with no shared state or formatting.
/// </summary>
public class Unit5300DesSkillLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		// The 50% figure is literal text in every language. A balance change elsewhere will not
		// reach these strings, so each must be edited to keep them accurate.
		return "Has magic shield equivalent to 50% of gate health";
	}

	protected override string getSpanishText()
	{
		return "Tiene un escudo mágico equivalente al 50% de la salud de la puerta";
	}

	protected override string getRussianText()
	{
		return "Имеют магический щит (50% от здоровья ворот)";
	}

	protected override string getItalianText()
	{
		return "Ha uno scudo magico che equivale al 50% della salute del portone";
	}

	protected override string getChineseSimpleText()
	{
		return "有魔术盾相当于门健康的50％";
	}

	protected override string getChineseTradText()
	{
		return "有魔術盾相當於門健康的50％";
	}

	protected override string getJapaneseText()
	{
		return "ゲートライフの50％に相当する魔法の盾を備える";
	}

	protected override string getGermanText()
	{
		return "Hat ein Magieschild entsprechend 50% des Torlebens";
	}

	protected override string getFrenchText()
	{
		return "Bouclier magique équivalent à 50% de la santé de la porte";
	}

	protected override string getVietNamText()
	{
		return "Có 1 lớp lá chắn phép thuật bằng 50% lượng máu của nó";
	}

	protected override string getDutchText()
	{
		return "Heeft een magische afscherming die overeenkomt met 50% van de poortstatus";
	}

	protected override string getTurkishText()
	{
		return "Kapı canının %50'sine eş büyü kalkanına sahiptir";
	}
}
