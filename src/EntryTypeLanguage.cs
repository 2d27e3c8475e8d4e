/// <summary>
/// Supplies the "Entry Type" label through BaseLanguageAdapter, with one override for each of the
/// twelve supported languages. Every string ends with a colon, half-width or full-width, so the
/// value can follow directly. The Italian, German and French strings also end with a space, which
/// is part of the returned text.
/// </summary>
public class EntryTypeLanguage : BaseLanguageAdapter
    {
        protected override string getEnglishText()
        {
			return "Entry Type :";
        }
        
        protected override string getSpanishText()
        {
            return "Tipo de ingreso:";
        }
        
        protected override string getRussianText()
        {
			return "Вступление:";
        }

        protected override string getItalianText()
        {
			return "Messaggio d'Ingresso: ";
        }

        protected override string getChineseSimpleText()
        {
			return "条目类型：";
        }

        protected override string getChineseTradText()
        {
			return "條目類型：";
        }

        protected override string getJapaneseText()
        {
			return "参加条件：";
        }

        protected override string getGermanText()
        {
			return "Art des Beitritts: ";
        }

        protected override string getFrenchText()
        {
			return "Type d'inscription : ";
        }

        protected override string getVietNamText()
        {
			return "Điều kiện :";
        }

		protected override string getDutchText()
		{
			return "Entree Type:";
		}

		protected override string getTurkishText()
		{
			return "Giriş Türü:";
		}
    }
