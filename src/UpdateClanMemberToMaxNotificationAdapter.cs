/*
 * Gives the warning that the clan member quota has been reached, one fixed string per language.
 * Japanese is the one language getter not overridden here, unlike the eleven others. The class
 * keeps no state and reports a warning.
 */
using UnityEngine;

public class UpdateClanMemberToMaxNotificationAdapter : BaseNotificationAdapter
{
    /// <summary>
    /// Empty because the quota number is not part of the message.
    /// </summary>
    public UpdateClanMemberToMaxNotificationAdapter()
    {

    }

    protected override string getEnglishText()
    {
        return "You have reached your quota of clan members";
    }

    protected override string getSpanishText()
    {
        return "Has alcanzado tu cuota de miembros del clan.";
    }

    protected override string getRussianText()
    {
        return "Вы достигли максимального количества членов клана";
    }

    protected override string getItalianText()
    {
        return "Hai raggiunto la tua quota di membri del clan";
    }

    protected override string getChineseSimpleText()
    {
        return "你已达到你的部族成员的限额";
    }

    protected override string getChineseTradText()
    {
        return "你已達到你的部族成員的限額";
    }

    protected override string getGermanText()
    {
        // The German literal ends with a space that is part of the returned text.
        return "Du hast Deine maximale Anzahl an Clanmitgliedern erreicht ";
    }

    protected override string getFrenchText()
    {
        return "Vous avez atteint votre quota de membres du clan";
    }

    protected override string getVietNamText()
    {
        return "Bạn đã đạt đến giới hạn số lượng thành viên gia tộc";
    }

    protected override string getDutchText()
    {
        return "Je hebt je quotum van clanleden bereikt";
    }

    protected override string getTurkishText()
    {
        return "Klan üyelerinin kontenjanını doldurdun";
    }

    /// <summary>
    /// Warning in every case.
    /// </summary>
    public override NotifyController.NotifyType getNotificationType()
    {
        return NotifyController.NotifyType.warning;
    }

}
