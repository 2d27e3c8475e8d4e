/// <summary>
/// Supplies the 'Squad size' label that ChangeTroopHelpDialog places in text3 at start. Each of the
/// twelve language overrides returns a fixed string.
/// </summary>
public class Text3ChangeTroopHelpLanguage : BaseLanguageAdapter {

	public Text3ChangeTroopHelpLanguage ()
	{
	}

	protected override string getEnglishText ()
		{
			return "Squad size";
		}

		protected override string getSpanishText ()
		{
			// None of these strings contains a line break, so each stays on one line unless the
			// Text component wraps it. The Spanish and Italian strings are the longest.
			return "Tamaño del escuadrón";
		}

		protected override string getRussianText ()
		{
			return "Размер отряда";
		}

		protected override string getItalianText ()
		{
			return "Dimensioni della squadra";
		}

		protected override string getChineseSimpleText ()
		{
			return "队长大小";
		}

		protected override string getChineseTradText ()
		{
			return "隊長大小";
		}

		protected override string getJapaneseText ()
		{
			return "分隊の規模";
		}

		protected override string getGermanText ()
		{
			return "Größe der Gruppe";
		}

		protected override string getFrenchText ()
		{
			return "Taille de l'escouade";
		}

		protected override string getVietNamText ()
		{
			return "Số lượng đội lính";
		}

		protected override string getDutchText ()
		{
			return "Troep grote";
		}

		protected override string getTurkishText ()
		{
			return "Bölük büyüklüğü";
		}
	}
