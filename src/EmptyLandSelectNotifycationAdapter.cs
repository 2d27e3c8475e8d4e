/*
 * Gives the prompt asking the player to choose a land to fight again, one literal per language. It
 * is tagged info, not warning. There is no state, so repeated calls return identical text.
 */
using UnityEngine;

public class EmptyLandSelectNotifycationAdapter : BaseNotificationAdapter
{
    /// <summary>
    /// Empty because the adapter carries no data.
    /// </summary>
    public EmptyLandSelectNotifycationAdapter()
    {

    }

    protected override string getEnglishText()
    {
        return "Please choose one land to fight again!";
    }

    protected override string getVietNamText()
    {
        return "Hãy chọn lại 1 đảo để đánh!";
    }

    protected override string getSpanishText()
    {
        return "¡Por favor, elije un terreno para luchar de nuevo!";
    }

    protected override string getRussianText()
    {
        return "Пожалуйста, выберите одну землю, чтобы снова сражаться!";
    }

    protected override string getItalianText()
    {
        return "Si prega di scegliere una terra per tornare a combattere!";
    }

    protected override string getChineseSimpleText()
    {
        return "请选一个土地再打一次！";
    }

    protected override string getChineseTradText()
    {
        return "請選一個土地再打一次！";
    }

    protected override string getJapaneseText()
    {
        // The Japanese literal keeps a trailing space in the returned text.
        return "もう一度戦う土地を選んでください！ ";
    }

    protected override string getGermanText()
    {
        // This German literal also ends with spaces that are kept as part of the message.
        return "Bitte wähle ein Land, um erneut zu kämpfen!  ";
    }

    protected override string getFrenchText()
    {
        return "Veuillez choisir une terre pour combattre à nouveau !";
    }

    protected override string getDutchText()
    {
        return "Kies alstublieft één land om opnieuw te vechten! ";
    }

    protected override string getTurkishText()
    {
        return "Bir daha savaşmak için lütfen bir toprak seç !";
    }

    /// <summary>
    /// Info is used here because the message is a request to pick a land. The adapters around it
    /// that return warning report a blocked action instead.
    /// </summary>
    public override NotifyController.NotifyType getNotificationType()
    {
        return NotifyController.NotifyType.info;
    }
}
