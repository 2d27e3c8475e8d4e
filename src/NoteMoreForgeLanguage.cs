/// <summary>
/// Gives the hint that more heroes must be rescued before something unlocks, as one fixed sentence
/// per language returned by each override.
/// </summary>
public class NoteMoreForgeLanguage : BaseLanguageAdapter
{
	protected override string getEnglishText()
	{
		return "Rescue more Hero to unlock";
	}

	protected override string getSpanishText()
	{
		return "Rescatar más heroes para desbloquear";
	}

	protected override string getRussianText()
	{
		return "Спасите больше героев, чтобы разблокировать";
	}

	protected override string getItalianText()
	{
		return "Recupera più Eroi da sbloccare";
	}

	protected override string getChineseSimpleText()
	{
		return "抢救更多英雄解锁";
	}

	protected override string getChineseTradText()
	{
		return "搶救更多英雄解鎖";
	}

	protected override string getJapaneseText()
	{
		return "ヒーローを救えばロックが解除されます";
	}

	/// <summary>
	/// The German sentence ends with a trailing space inside the literal, so that space is part of
	/// the returned text.
	/// </summary>
	protected override string getGermanText()
	{
		return "Mehr Helden retten, um zu entsperren ";
	}

	protected override string getFrenchText()
	{
		return "Sauvez plus de Héros pour débloquer";
	}

	protected override string getVietNamText()
	{
		return "Cứu thêm hero để mở khóa";
	}

	protected override string getDutchText()
	{
		return "Red meer Helden om te openen";
	}

	protected override string getTurkishText()
	{
		// Turkish is the only variant here that ends with a full stop.
		return "Açmak için daha çok Kahraman kurtar.";
	}
}
