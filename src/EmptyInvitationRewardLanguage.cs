/// <summary>
/// Supplies the fixed message InvitationRewardDialog shows as its title when the reward array it
/// receives has no entries. Each of the twelve overrides returns one constant string for one
/// language. The dialog reads the text through the inherited getText.
/// </summary>
public class EmptyInvitationRewardLanguage : BaseLanguageAdapter
{
    /// <summary>
    /// Holds no state, so each caller builds a fresh instance per lookup, as in new
    /// EmptyInvitationRewardLanguage().getText().
    /// </summary>
    public EmptyInvitationRewardLanguage()
    {
    }

    protected override string getEnglishText()
    {
        return "Not yet reward from sending your invitation code";
    }

    protected override string getSpanishText()
    {
        return "No recompensa de enviar tu código de invitación";
    }

    protected override string getRussianText()
    {
        return "Пока не награда от отправки кода приглашения";
    }

    protected override string getItalianText()
    {
        return "Non ancora ricompensa di inviare il tuo codice invito";
    }

    protected override string getChineseSimpleText()
    {
        return "尚未发送您的邀请代码奖励";
    }

    protected override string getChineseTradText()
    {
        return "尚未發送您的邀請代碼獎勵";
    }

    protected override string getJapaneseText()
    {
        return "招待コードを送信するからまだ報酬";
    }

    protected override string getGermanText()
    {
        return "Noch nicht Belohnung senden Ihre Einladungs-code";
    }

    protected override string getFrenchText()
    {
        return "Pas encore de récompense d’envoyer votre code d’invitation";
    }

    protected override string getVietNamText()
    {
        return "Chưa nhận được phần thưởng khi gửi mã lời mời của bạn";
    }

    protected override string getDutchText()
    {
        return "Nog niet de beloning van het verzenden van uw uitnodigingscode";
    }

    protected override string getTurkishText()
    {
        return "Henüz ödül senin davet şifre göndermesini";
    }
}
