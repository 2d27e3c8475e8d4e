/// <summary>
/// Provides the heading asking the player to update the game, one constant per language.
/// </summary>
public class TitleForceUpdateLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Update the game";
	}

	protected override string getSpanishText()
	{
		return "Actualizar juego";
	}

	protected override string getRussianText()
	{
		return "Обновить игру";
	}

	protected override string getItalianText()
	{
		return "Aggiorna il gioco";
	}

	protected override string getChineseSimpleText()
	{
		return "更新游戏";
	}

	/// <summary>
	/// Traditional Chinese differs from the simplified string only in the characters for game.
	/// </summary>
	protected override string getChineseTradText()
	{
		return "更新遊戲";
	}

	/// <summary>
	/// Japanese reads as a notice about the latest version rather than a command, so it is longer
	/// than the other short imperatives.
	/// </summary>
	protected override string getJapaneseText()
	{
		return "ゲーム最新版のお知らせ";
	}

	protected override string getGermanText()
	{
		return "Spiel aktualisieren";
	}

	protected override string getFrenchText()
	{
		return "Mettez à jour le jeu";
	}

	protected override string getVietNamText()
	{
		return "Cập nhật game";
	}

	protected override string getDutchText()
	{
		return "Update het spel";
	}

	protected override string getTurkishText()
	{
		return "Oyunu güncelle";
	}
}
