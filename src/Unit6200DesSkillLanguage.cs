/// <summary>
/// Returns fixed descriptions of a single-target thunderbolt cast at the start of each round,
/// across twelve language overrides. Each override is a standalone literal with no formatting,
/// constants or shared state, so translations can be changed independently.
/// </summary>
public class Unit6200DesSkillLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		// The text carries no numeric value. Any damage figure added later must be written into
		// every language's literal, since nothing is formatted in.
		return "Summons thunderbolts to strike down a single enemy at the beginning of each round";
	}

	protected override string getSpanishText()
	{
		return "Convoca rayos para derribar a un solo enemigo al principio de cada ronda";
	}

	protected override string getRussianText()
	{
		return "Вызывает молнии, которые поражают одного врага в начале каждого раунда";
	}

	protected override string getItalianText()
	{
		return "Convoca i fulmini per colpire un singolo nemico all'inizio di ciascun turno";
	}

	protected override string getChineseSimpleText()
	{
		return "在每轮开始时召唤雷霆击毙一个敌人";
	}

	protected override string getChineseTradText()
	{
		return "在每輪開始時召喚雷霆擊斃一個敵人";
	}

	protected override string getJapaneseText()
	{
		return "各ラウンドに、雷を呼び1人の敵に放つ";
	}

	protected override string getGermanText()
	{
		return "Beschwört Blitzeinschläge, um zu Beginn jeder Runde einen einzigen Gegner niederzuschlagen";
	}

	protected override string getFrenchText()
	{
		return "Appelle les éclairs pour abattre un seul ennemi au début de chaque manche";
	}

	protected override string getVietNamText()
	{
		return "Triệu hôi sấm sét tấn công đối thủ vào mỗi đầu vòng";
	}

	protected override string getDutchText()
	{
		return "Roept bliksemschichten op om een enkele vijand aan het begin van elke ronde neer te halen";
	}

	protected override string getTurkishText()
	{
		return "Her turun başında tekli hedefleri çarpan yıldırım okları çağırır.";
	}
}
