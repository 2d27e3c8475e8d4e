/// <summary>
/// Supplies the "Clan Tag" label through BaseLanguageAdapter, with one override for each of the
/// twelve supported languages. Each returns a translated caption, except Vietnamese, which uses the
/// English text. To change one translation, edit only its override; callers get the text through
/// the base adapter.
/// </summary>
public class ClanTagLanguage : BaseLanguageAdapter
    {
        protected override string getEnglishText()
        {
			return "Clan Tag"; 
        }
        protected override string getSpanishText()
        {
            return "Etiqueta del Clan";
        }

        protected override string getRussianText()
        {
			return "Тэг клана"; 
        }

        protected override string getItalianText()
        {
			return "Tag del Clan"; 
        }

        protected override string getChineseSimpleText()
        {
			return "氏族标签"; 
        }

        protected override string getChineseTradText()
        {
			return "氏族標籤"; 
        }

        protected override string getJapaneseText()
        {
			return "クランのタグ"; 
        }

        protected override string getGermanText()
        {
			return "Clan-Tag"; 
        }

        protected override string getFrenchText()
        {
			return "Tag de Clan"; 
        }

		protected override string getVietNamText()
		{
			return "Clan Tag";
		}

		protected override string getDutchText()
		{
			return "Clan-tag";
		}

		protected override string getTurkishText()
		{
			return "Klan Etiketi";
		}
    }
