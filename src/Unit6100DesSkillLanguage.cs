/// <summary>
/// Returns fixed descriptions of a start-of-round cannonball area attack across twelve language
/// overrides. Each override returns its own literal with no formatting, constants or shared state,
/// so one translation can be edited without affecting the rest.
/// </summary>
public class Unit6100DesSkillLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		// Timing and area are described only in prose, with no numbers. Adding a figure later
		// means inserting it into every one of the twelve literals by hand.
		return "Shoots cannonball that causes large area damage at the beginning of each round";
	}

	protected override string getSpanishText()
	{
		return "Dispara balas de cañón que causan daños en el área grande al principio de cada ronda";
	}

	protected override string getRussianText()
	{
		return "Стреляет ядрами, нанося урон на большой территории в начале каждого раунда";
	}

	protected override string getItalianText()
	{
		return "Gli spari delle palle di cannone possono causare danni su un vasto territorio all'inizio di ciascun turno";
	}

	protected override string getChineseSimpleText()
	{
		return "射击炮弹，在每轮开始时造成大面积伤害";
	}

	protected override string getChineseTradText()
	{
		return "射擊砲彈，在每輪開始時造成大面積傷害";
	}

	protected override string getJapaneseText()
	{
		return "各ラウンドの開始時に、大きな面積にダメージを与える砲弾を撃つ";
	}

	protected override string getGermanText()
	{
		return "Schießt eine Kanonenkugel, die zu Beginn jeder Runde großflächigen Schaden verursacht";
	}

	protected override string getFrenchText()
	{
		return "Tire des boulets de canon qui causent des dommages sur une grande zone au début de chaque tour";
	}

	protected override string getVietNamText()
	{
		return "Bắn một quả cầu lửa gây 1 lượng sát thương lớn ở đầu vòng";
	}

	protected override string getDutchText()
	{
		return "Schiet op kanonskogel die grote gebiedsschade veroorzaakt aan het begin van elke ronde";
	}

	protected override string getTurkishText()
	{
		return "Her turun başında geniş alan hasarı veren bir gülle ateşler.";
	}
}
