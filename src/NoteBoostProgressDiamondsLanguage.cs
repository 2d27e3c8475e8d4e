/// <summary>
/// Supplies the twelve language variants of the body text asking whether to speed current progress
/// with diamonds. RuneBoostDialogAdapter.getInfo builds a new instance and calls getText on it,
/// placing this text under the TitleBoostUpgradeLanguage title while the diamond amount goes on the
/// button. Each override is a fixed literal with no input.
/// </summary>
public class NoteBoostProgressDiamondsLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Do you want to boost this  the current progress with some diamonds?";
    }

    protected override string getSpanishText()
    {
        return  "¿Quieres impulsar este progreso con algunos diamantes?";
    }

    protected override string getRussianText()
    {
        // This Russian literal is word for word the Russian in DoYouWantBoostTheUpgradeLanguage,
        // but the two are separate strings, so editing one does not change the other.
        return "Хотите использовать алмазы, чтобы ускорить улучшение?";
    }

    protected override string getItalianText()
    {
        return "Vuoi velocizzare questo aggiornamento usando dei diamanti?";
    }

    protected override string getChineseSimpleText()
    {
        return "你想用一些钻石来推动这个进度吗？";
    }

    protected override string getChineseTradText()
    {
        return "你想用一些鑽石來推動這個進度嗎？";
    }

    protected override string getJapaneseText()
    {
        return "ダイヤモンドを使って、このプロセスを加速させますか？";
    }

    protected override string getGermanText()
    {
        return "Möchtest Du diese Verbesserung mit Diamanten vorantreiben?";
    }

    protected override string getFrenchText()
    {
        return "Voulez-vous booster ce progrès avec des diamants ?";
    }

    protected override string getVietNamText()
    {
        return "Bạn có muốn tăng tốc tiến độ bằng kim cương ?";
    }

    protected override string getDutchText()
    {
        return "Wilt je om te stimuleren dat de huidige voortgang met sommige diamanten?";
    }

    protected override string getTurkishText()
    {
        return "İlerlemeyi biraz elmasla hızlandırmak ister misin ?";
    }



}
