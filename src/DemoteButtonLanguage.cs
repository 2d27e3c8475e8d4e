/// <summary>
/// Supplies the short "Demote" caption through BaseLanguageAdapter, with one override for each of
/// the twelve supported languages. It is distinct from DemoteToMemberButtonLanguage, which the
/// authorization popup uses for its own demote button. Simplified and Traditional Chinese differ by
/// one character form.
/// </summary>
public class DemoteButtonLanguage : BaseLanguageAdapter {
        protected override string getEnglishText()
        {
			return "Demote"; 
        }

        protected override string getSpanishText()
        {
			return "Degradar"; 
        }

        protected override string getRussianText()
        {
			return "Понизить уровень"; 
        }

        protected override string getItalianText()
        {
			return "Degrade"; 
        }

        protected override string getChineseSimpleText()
        {
			return "降级"; 
        }

        protected override string getChineseTradText()
        {
			return "降級"; 
        }

        protected override string getJapaneseText()
        {
			return "降格"; 
        }

        protected override string getGermanText()
        {
			return "degradieren"; 
        }

        protected override string getFrenchText()
        {
			return "Rétrograder"; 
        }

		protected override string getDutchText()
		{
			return "Degraderen";
		}

		protected override string getVietNamText()
		{
			return "Hạ";
		}

		protected override string getTurkishText()
		{
			return "İndirgeme";
		}
    }
