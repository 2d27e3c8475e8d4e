/// <summary>
/// Gives the twelve translations of a prompt confirming that an action is stopped and its gems
/// handed back. Every override returns a fixed literal with no parameters, so the refund is only
/// promised in text. Whatever code handles the stop must carry out the refund for the message to
/// hold.
/// </summary>
public class DoYouWantGemRefunded : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Do you want to stop this action? Gems will be refunded";
    }

    protected override string getSpanishText()
    {
        return  "¿Desea detener esta acción? Gemas se devolverá";
    }

    protected override string getRussianText()
    {
        return "Вы хотите остановить это действие? Камни будут возвращены";
    }

    protected override string getItalianText()
    {
        return "Vuoi interrompere questa azione? Le gemme ti saranno restituite";
    }

    protected override string getChineseSimpleText()
    {
        return "你想停止这个行动吗？宝石将被退还";
    }

    protected override string getChineseTradText()
    {
        return "你想停止這個行動嗎？寶石將被退還";
    }

    protected override string getJapaneseText()
    {
        return "このアクションを中止しますか？ジェムが返却されます";
    }

    protected override string getGermanText()
    {
        return "Möchtest Du diese Aktion beenden? Die Juwelen werden zurückerstattet.";
    }

    protected override string getFrenchText()
    {
        // French renders gems as precious stones.
        return "Voulez-vous arrêter cette action ? Les pierres précieuses seront remboursées";
    }

    protected override string getVietNamText()
    {
        // Whitespace inside these literals is returned exactly as written, including the trailing
        // space here.
        return "Bạn có muốn dừng hành động này không  ? Gem sẽ được trả lại ";
    }

    protected override string getDutchText()
    {
        return "Wil je deze actie stoppen? De kristallen zullen worden teruggegeven";
    }

    protected override string getTurkishText()
    {
        return "Eylemi durdurmak mı istiyorsun? Taşlar iade edilecek";
    }

   



}
