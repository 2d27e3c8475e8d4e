/// <summary>
/// Supplies the demote button caption that the authorization popup sets in its Start method. Most
/// translations embed a newline so the caption wraps over two lines on the button. The English and
/// Vietnamese strings keep spaces around the break, and both Chinese strings have no break at all.
/// If the button size changes, check these breaks.
/// </summary>
public class DemoteToMemberButtonLanguage : BaseLanguageAdapter
    {
        protected override string getEnglishText()
        {
			return "Demote to \n Member"; 
        }

        protected override string getSpanishText()
        {
			return "Descender al \nmiembro"; 
        }

        protected override string getRussianText()
        {
			return "Преобразование\nабзаца в член"; 
        }

        protected override string getItalianText()
        {
			return "Diminuisci per \nil membro";
        }

        protected override string getChineseSimpleText()
        {
			return "降级为成员"; 
        }

        protected override string getChineseTradText()
        {
			return "降級為成員";
        }

        protected override string getJapaneseText()
        {
			return "メンバー\nに降格します。"; 
        }

        protected override string getGermanText()
        {
			return "Herabstufen,\nMitglied"; 
        }

        protected override string getFrenchText()
        {
			return "Rétrograder\nà membre"; 
        }

		protected override string getVietNamText()
		{
			return "Hạ xuống \n thành viên";
		}

		protected override string getDutchText()
		{
			return "Degraderen \ntot lid ";
		}

		protected override string getTurkishText()
		{
			return "Üye için\nindirgeme";
		}
    }
