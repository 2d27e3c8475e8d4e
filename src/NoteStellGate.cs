/// <summary>
/// Supplies the steel gate's description note in twelve languages as fixed strings with no
/// placeholders; SteelWallInfoDialogAdapter.getNote() creates an instance per call and returns its
/// getText().
/// </summary>
public class NoteStellGate : BaseLanguageAdapter {
	protected override string getSpanishText ()
	{
		return "Fuerte y confiable, reduce los ataques físicos";
	}

	protected override string getRussianText ()
	{	
		return "Крепки и надёжны. Уменьшают урон от физических атак";
	}

	protected override string getEnglishText ()
	{
		// Unlike the magic and miracle notes, no number appears in any language here, so changes
		// to the steel gate's armor values need no text edits.
		return "Strong and reliable, reduces incoming physical attack";
	}

	protected override string getItalianText ()
	{
		return "Forte e affidabile, riduce gli attacchi fisici incombenti";
	}

	protected override string getChineseSimpleText ()
	{
		return "强大可靠，减少物理攻击";
	}

	protected override string getChineseTradText ()
	{
		// Identical to the simplified Chinese string above.
		return "强大可靠，减少物理攻击";
	}

	protected override string getJapaneseText ()
	{
		return "物理攻撃を減少させる、強力で信頼の置ける扉";
	}

	protected override string getGermanText ()
	{
		return "Robust und zuverlässig, reduziert physische Angriffe ";
	}

	protected override string getFrenchText ()
	{
		return "Solide et fiable, réduit les attaques physiques entrantes";
	}

	protected override string getVietNamText ()
	{
		return "Mạnh mẽ và chắc chắn, giảm sát thương vật lí";
	}

	protected override string getDutchText ()
	{
		return "Sterk en betrouwbaar, vermindert inkomende fysieke aanval";
	}
	
	protected override string getTurkishText ()
	{
		return "Güçlü ve güvenilir, gelen fiziksel saldırının hasarını azaltır";
	}
}
