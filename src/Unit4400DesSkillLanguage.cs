/// <summary>
/// Returns fixed descriptions of the Nemesis after-death blast across twelve language overrides.
/// Each one is a plain string literal with no formatting, constants or shared state, so any
/// language can be edited without affecting the others.
/// </summary>
public class Unit4400DesSkillLanguage : BaseLanguageAdapter
{
	protected override string getSpanishText()
	{
		return "Nemesis puede ser dañino incluso después de morir dejando una última explosión antes de regresar a la eternidad.";
	}

	protected override string getRussianText()
	{
		return "Немезида может наносить урон врагам даже после смерти.";
	}

	protected override string getEnglishText()
	{
		// English reads as the reference wording. The other literals are independent copies, so a
		// change in meaning here has to be repeated in each language by hand.
		return "Nemesis can be harmful even after death leaving one last blast before returning to the eternity.";
	}

	protected override string getItalianText()
	{
		return "Nemesi può essere dannosa anche dopo la morte, lanciando un ultimo scoppio prima di restituirti all'eternità.";
	}

	protected override string getChineseSimpleText()
	{
		return "即使在死亡之后，敌人也可能是有害的，然后再返回永恒。";
	}

	protected override string getChineseTradText()
	{
		return "即使在死亡之後，敵人也可能是有害的，然後再返回永恆。";
	}

	protected override string getJapaneseText()
	{
		// The Japanese text carries an explicit \n line break, so it renders on two lines, unlike
		// the other literals in this class.
		return "ネメシスは、倒された後にでも、\n最後の一撃を放ち、敵の行く手を阻む";
	}

	protected override string getGermanText()
	{
		return "Die Nemesis kann auch nach dem Tod schädlich sein und einen letzten Schlag verpassen, bevor sie sich verabschiedet.";
	}

	protected override string getFrenchText()
	{
		return "Les némésis peuvent être dangereux même après la mort en laissant un dernier souffle avant de retourner à l'éternité.";
	}

	protected override string getVietNamText()
	{
		return "Nemesis có thể gây hại thậm chí sau cái chết để lại một hơi thở cuối cùng trước khi trở về vĩnh hằng.";
	}

	protected override string getDutchText()
	{
		return "Nemesis kan zelfs na de dood schadelijk zijn en een laatste ontploffing achterlaten voordat hij terugkeert naar de eeuwigheid.";
	}

	protected override string getTurkishText()
	{
		return "İntikam sonsuzluğa dönmeden yaptığı son saldırıyla ölümden sonra bile tehlikelidir.";
	}
}
