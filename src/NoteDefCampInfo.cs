/// <summary>
/// Supplies the note text shared by the reaper and supporter garrison adapters. Every override
/// returns a fixed two-sentence string with no placeholder, so both garrison dialogs get identical
/// wording from this class whatever the building's level.
/// </summary>
public class NoteDefCampInfo : BaseLanguageAdapter
{
	/// <summary>
	/// No building is passed in, which is why the garrison adapters can create this without
	/// arguments.
	/// </summary>
	public NoteDefCampInfo ()
	{
	}

	override protected string getSpanishText()
	{
		return "Cada cuartel entrena un escuadrón de tropas para defensa. ¡Mejorar el cuartel para proveer más tropas para la batalla!";
	}

	override protected string getRussianText()
	{
		return "В каждом бараке тренируется отряд для защиты. Повышая уровень бараков, вы получите большее количество войск.";
	}

	override protected string getEnglishText()
	{
		return "Each barrack trains a squad of troops for defense. Upgrade the Barrack to provide more troops to the battle!";
	}

	override protected string getItalianText()
	{
		return "Ciascuna caserma porta una squadra di truppe di difesa. Aggiorna la Caserma per portare più truppe in battaglia!";
	}

	override protected string getChineseSimpleText()
	{
		return "每个兵营训练一队部队来防御。 升级军营，为战斗提供更多的部队！";
	}

	override protected string getChineseTradText()
	{
		return "每個兵營訓練一隊部隊來防禦。升級軍營，為戰鬥提供更多的部隊！";
	}

	override protected string getJapaneseText()
	{
		return "各兵舎は防衛のために部隊の分隊向けの訓練を行います。戦闘に多くの部隊を送り込むために、兵舎をアップグレードしましょう！";
	}

	override protected string getGermanText()
	{
		return "Jede Baracke bildet eine Truppe zur Verteidigung aus. Verbessere die Baracke, um mehr Truppen in die Schlacht zu schicken!";
	}

	override protected string getFrenchText()
	{
		return "Chaque caserne entraîne une escouade de troupes pour la défense. Améliorez la caserne pour fournir plus de troupes à la bataille !";
	}

	override protected string getVietNamText()
	{
		// The string is returned as written, spacing included.
		return "Mỗi trại lính đào tạo  một đội quân để phòng thủ .Nâng cấp trại lính để cung cấp thêm lính cho trận đánh";
	}

	override protected string getDutchText()
	{
		return "Elke barak traint een leger troepen ter verdediging. Upgrade de Barak om meer troepen in de strijd te voorzien!";
	}

	override protected string getTurkishText()
	{
		return "Her kışla savunma için bir grup asker eğitir. Savaşa daha çok asker sağlamak için kışlayı geliştir!";
	}
}
