/// <summary>
/// Supplies the "Clan scroll" label through BaseLanguageAdapter, with one override for each of the
/// twelve supported languages, each returning that language's wording. Simplified and Traditional
/// Chinese share the same string. To change one translation, edit only its override; callers get
/// the text through the base adapter.
/// </summary>
public class ClanScrollLanugage : BaseLanguageAdapter
    {
        protected override string getEnglishText()
        {
			return "Clan scroll"; 
        }
        protected override string getSpanishText()
        {
            return "Papiros del clan";
        }

        protected override string getRussianText()
        {
			return "Свитки клана"; 
        }

        protected override string getItalianText()
        {
			return "Pergamene del Clan"; 
        }

        protected override string getChineseSimpleText()
        {
			return "氏族卷"; 
        }

        protected override string getChineseTradText()
        {
			return "氏族卷"; 
        }

        protected override string getJapaneseText()
        {
			return "クランの巻物"; 
        }

        protected override string getGermanText()
        {
			return "Clan-Schriftrollen"; 
        }

        protected override string getFrenchText()
        {
			return "Parchemin de Clan"; 
        }

		protected override string getVietNamText()
		{
			return "Cuộn giấy Clan";
		}

		protected override string getDutchText()
		{
			return "Clan perkamenten";
		}

		protected override string getTurkishText()
		{
			return "Klan Parşömeni";
		}
    }
