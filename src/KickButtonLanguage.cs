/// <summary>
/// Supplies the kick button caption that the authorization popup sets on its kick button in Start.
/// There is one override for each of the twelve supported languages, and both Chinese variants
/// share one character. Longer strings, such as the Russian one, have to fit the same button.
/// </summary>
public class KickButtonLanguage : BaseLanguageAdapter
    {
        protected override string getEnglishText()
        {
			return "Kick out"; 
        }

        protected override string getSpanishText()
        {
			return "Patear"; 
        }

        protected override string getRussianText()
        {
			return "Выбросить из игры"; 
        }

        protected override string getItalianText()
        {
			return "Caccia"; 
        }

        protected override string getChineseSimpleText()
        {
			return "踢"; 
        }

        protected override string getChineseTradText()
        {
			return "踢"; 
        }

        protected override string getJapaneseText()
        {
			return "追放"; 
        }

        protected override string getGermanText()
        {
			return "Kicken"; 
        }

        protected override string getFrenchText()
        {
			return "Expulser"; 
        }

		protected override string getDutchText()
		{
			return "Kick";
		}

		protected override string getVietNamText()
		{
			return "Đuổi";
		}

		protected override string getTurkishText()
		{
			return "At";
		}
    }
