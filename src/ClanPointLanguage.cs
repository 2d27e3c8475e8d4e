/// <summary>
/// Supplies the "Clan Points" label through BaseLanguageAdapter, with one override for each of the
/// twelve supported languages. Each override returns that language's wording, except Vietnamese,
/// which reuses the English text. The Dutch string ends with a trailing space, which is part of the
/// returned value.
/// </summary>
public class ClanPointLanguage : BaseLanguageAdapter
    {
        protected override string getEnglishText()
        {
			return "Clan Points"; 
        }

        protected override string getSpanishText()
        {
			return "Puntaje de Clan"; 
        }

        protected override string getRussianText()
        {
			return "Клановые очки"; 
        }

        protected override string getItalianText()
        {
			return "Punti del Clan"; 
        }

        protected override string getChineseSimpleText()
        {
			return "氏族点"; 
        }

        protected override string getChineseTradText()
        {
			return "氏族點"; 
        }

        protected override string getJapaneseText()
        {
			return "クランポイント"; 
        }

        protected override string getGermanText()
        {
			return "Clan-Punkte"; 
        }

        protected override string getFrenchText()
        {
			return "Points de Clan"; 
        }

		protected override string getVietNamText()
		{
			return "Clan Points";
		}

		protected override string getDutchText()
		{
			return "Clan Punten ";
		}

		protected override string getTurkishText()
		{
			return "Klan Puanı";
		}
    }
