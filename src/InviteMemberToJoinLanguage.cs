/// <summary>
/// Supplies the "Invite members" label through BaseLanguageAdapter, with one override for each of
/// the twelve supported languages, each returning that language's wording. To change one
/// translation, edit only its override; the base adapter selects the active language, and callers
/// read the result from it.
/// </summary>
public class InviteMemberToJoinLanguage : BaseLanguageAdapter
    {
        protected override string getEnglishText()
        {
			return "Invite members";
        }

        protected override string getSpanishText()
        {
			return "Invitar a los miembros";
        }

        protected override string getRussianText()
        {
			return "Пригласить членов";
        }

        protected override string getItalianText()
        {
			return "Invitare i membri";
        }

        protected override string getChineseSimpleText()
        {
			return "邀请会员";
        }

        protected override string getChineseTradText()
        {
			return "邀請會員";
        }

        protected override string getJapaneseText()
        {
			return "メンバーを招待します。";
        }

        protected override string getGermanText()
        {
			return "Mitglieder einladen";
        }

        protected override string getFrenchText()
        {
			return "Inviter des membres";
        }

        protected override string getVietNamText()
        {
			return "Mời thành viên";
        }

		protected override string getDutchText()
		{
			return "Leden uitnodigen";
		}

		protected override string getTurkishText()
		{
			return "Üyeler davet";
		}
    }
