/// <summary>
/// Holds the twelve translations of a prompt confirming that an action will be stopped and its
/// Power Stone given back. Each override returns a constant literal. The refund is stated here but
/// not performed, so the code acting on the player's answer is what makes the message true.
/// </summary>
public class DoYouWantStopPowerStoneLanguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Do you want to stop this action? Power Stone will be refunded";
    }

    protected override string getSpanishText()
    {
        // Spanish keeps the English name Power Stone rather than translating it, as the Dutch and
        // Vietnamese variants do too.
        return  "¿Desea detener esta acción? Reintegrará el Power Stone";
    }

    protected override string getRussianText()
    {
        return "Вы хотите остановить это действие? Камни силы будут возвращены";
    }

    protected override string getItalianText()
    {
        return "Vuoi interrompere questa azione? La Pietra del Potere ti sarà restituita";
    }

    protected override string getChineseSimpleText()
    {
        return "你想停止这个行动吗？能量石将被退还";
    }

    protected override string getChineseTradText()
    {
        return "你想停止這個行動嗎？能量石將被退還";
    }

    protected override string getJapaneseText()
    {
        return "このアクションを中止しますか？パワーストーンが返却されます";
    }

    protected override string getGermanText()
    {
        return "Möchtest Du diese Aktion abbrechen? Der Power-Stein wird zurückerstattet.";
    }

    protected override string getFrenchText()
    {
        // The French literal ends with a space after the sentence.
        return "Voulez-vous arrêter cette action ? Les Pierres de Puissance seront remboursées ";
    }

    protected override string getVietNamText()
    {
        return "Bạn có muốn dừng hành động này ?Power stone sẽ được trả lại";
    }

    protected override string getDutchText()
    {
        return "Wil je deze actie stoppen? Power Stone wordt terugbetaald";
    }

    protected override string getTurkishText()
    {
        return "Eylemi durdurmak mı istiyorsun? Güç Taşları iade edilecek";
    }

 

}
