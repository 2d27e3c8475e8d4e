/// <summary>
/// Localized label for the OK button: OK in most languages, 好 in both Chinese variants and Tamam in
/// Turkish. ClanWarClosedAdapter and PlayWithGameServiceDialogAdapter use it for their button text.
/// </summary>
public class OkLanguage :BaseLanguageAdapter
{
		protected override string getEnglishText ()
		{
				return "OK";
		}

		protected override string getSpanishText ()
		{
				return "OK";
		}

		protected override string getRussianText ()
		{
				return "OK";
		}

		protected override string getItalianText ()
		{
				return "OK";
		}

		protected override string getChineseSimpleText ()
		{
				return "好";
		}

		protected override string getChineseTradText ()
		{
				return "好";
		}

		protected override string getJapaneseText ()
		{
				return "OK";
		}

		protected override string getGermanText ()
		{
				return "OK";
		}

		protected override string getFrenchText ()
		{
				return "OK";
		}

		protected override string getVietNamText ()
		{
				return "OK";
		}

		protected override string getDutchText ()
		{
				return "OK";
		}

		protected override string getTurkishText ()
		{
				return "Tamam";
		}

}
