/// <summary>
/// Supplies the "Clan Glory" label through BaseLanguageAdapter, with one override for each of the
/// twelve supported languages. Every override returns the same English string, so the label reads
/// "Clan Glory" whichever language is active. To translate it, change only the override for that
/// language; the other entries stay as they are.
/// </summary>
public class ClanGloryLanguage : BaseLanguageAdapter
    {
        protected override string getEnglishText()
        {
            return "Clan Glory"; 
        }

        protected override string getSpanishText()
        {
			return "Clan Glory"; 
        }

        protected override string getRussianText()
        {
			return "Clan Glory"; 
        }

        protected override string getItalianText()
        {
			return "Clan Glory"; 
        }

        protected override string getChineseSimpleText()
        {
			return "Clan Glory"; 
        }

        protected override string getChineseTradText()
        {
			return "Clan Glory"; 
        }

        protected override string getJapaneseText()
        {
			return "Clan Glory"; 
        }

        protected override string getGermanText()
        {
			return "Clan Glory"; 
        }

        protected override string getFrenchText()
        {
			return "Clan Glory"; 
        }

		protected override string getVietNamText()
		{
			return "Clan Glory";
		}

		protected override string getDutchText()
		{
			return "Clan Glory";
		}

		protected override string getTurkishText()
		{
			return "Clan Glory";
		}
    }
