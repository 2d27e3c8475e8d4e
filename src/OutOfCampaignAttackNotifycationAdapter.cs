/*
 * Builds a personalised warning that the player is out of turns. The name given to the constructor
 * is stored, and each language getter inserts it into its own template through string.Format.
 * Formatting happens on every call, so the name is fixed at construction and the type is always
 * warning.
 */
using UnityEngine;
using System;
public class OutOfCampaignAttackNotifycationAdapter : BaseNotificationAdapter
{
    /// <summary>
    /// Set only by the constructor and read by every getter as format argument {0}.
    /// </summary>
    private String myName;
    /// <summary>
    /// A null myName is not rejected; string.Format then renders it as an empty string, so the
    /// greeting reads "Sorry , you are now out of turn!".
    /// </summary>
    public OutOfCampaignAttackNotifycationAdapter(string myName)
    {
        this.myName = myName;
    }

    protected override string getEnglishText()
    {
        // For example, myName "Player1" yields "Sorry Player1, you are now out of turn!". Braces
        // inside the name are not parsed, because the name is an argument, not the format string.
        return string.Format("Sorry {0}, you are now out of turn!", myName);
    }

    protected override string getSpanishText()
    {
        return string.Format("¡Perdón {0}, ahora estás fuera de turno!", myName);
    }

    protected override string getRussianText()
    {
        return string.Format("Очень жаль, {0}, но у вас закончились ходы!", myName);
    }

    protected override string getItalianText()
    {
        return string.Format("Ci dispiace {0}, sei fuori dal turno!", myName);
    }

    protected override string getChineseSimpleText()
    {
        return string.Format("对不起{0}，你现在轮到了！", myName);
    }

    protected override string getChineseTradText()
    {
        return string.Format("對不起{0} ，你現在輪到了！", myName);
    }

    protected override string getJapaneseText()
    {
        return string.Format("申し訳ありません、{0}さん。現在、あなたのターンではありません！", myName);
    }

    protected override string getGermanText()
    {
        return string.Format("Sorry {0}, Deine Runde ist abgelaufen!", myName);
    }

    protected override string getFrenchText()
    {
        return string.Format("Désolé {0}, vous n'avez plus de tentatives !", myName);
    }

    protected override string getVietNamText()
    {
        return string.Format("Rất tiếc {0}, bạn đã hết lượt!", myName);
    }

    protected override string getDutchText()
    {
        return string.Format("Sorry {0}, je bent nu niet aan de beurt!", myName);
    }

    protected override string getTurkishText()
    {
        return string.Format("Üzgünüm {0}, sıran bitti!", myName);
    }

    /// <summary>
    /// Warning no matter what name was supplied.
    /// </summary>
    public override NotifyController.NotifyType getNotificationType()
    {
        return NotifyController.NotifyType.warning;
    }

}
