/// <summary>
/// Holds a two-part note in nine languages: a 'Note' heading, then a hint about deploying runes
/// from mystery gems to strengthen a unit. Each part is a fixed string returned by a
/// BaseLanguageAdapter override.
/// </summary>
public class NoteRuneUnitLanguage : BaseLanguageAdapter{
	public NoteRuneUnitLanguage()
	{
	}

	protected override string getSpanishText()
	{
		return "Nota: \n Despliega runas poderosas de misteriosas gemas para empoderar a tu unidad";
	}

	protected override string getRussianText()
	{
		return "Примечание:\n используйте могущественные руны таинственных камней для усиления юнита";
	}

	protected override string getEnglishText()
	{
		// The \n after the heading puts the hint on its own line, and the space after it shows as
		// a leading space on that line.
		return "Note :\n Deploy powerful runes from mystery gems to empower unit";
	}

	protected override string getItalianText()
	{
		return "Nota:\n Usa rune potenti da gemme formatesi da gemme misteriose per potenziare le tue unità" ;
	}

	protected override string getChineseSimpleText()
	{
		return "注意:\n 从神秘的宝石部署强大的符文来授权部队";
	}

	protected override string getChineseTradText()
	{
		// Traditional Chinese uses a full-width colon after the heading, while Simplified Chinese
		// uses an ASCII colon.
		return "注意：\n 從神秘的寶石部署強大的符文來授權部隊";
	}

	protected override string getJapaneseText()
	{
		return "ヒント：\n 強力なルーンを使って部隊を強化すべし";
	}

	protected override string getGermanText()
	{
		return "Hinweis:\n Setze mächtige Runen aus mystischen Edelsteinen ein, um die Einheit zu stärken. ";
	}

	protected override string getFrenchText()
	{
		return "Remarque :\n Déployez des runes puissantes grâce aux pierrres mystérieuses afin de rendre l'unité plus puissante.";
	}
}
