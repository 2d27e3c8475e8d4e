/*
 * Supplies a short "wait a moment" text in twelve overridden languages. Each getter returns one
 * constant, and the class has no state. The wording varies: English, Spanish, Italian and French
 * ask for a minute, while Vietnamese asks for a moment.
 */
using UnityEngine;

public class WaitingASecondNotifycationAdapter : BaseNotificationAdapter 
{
    public WaitingASecondNotifycationAdapter()
    {
    }

    protected override string getEnglishText()
    {
        return "Wait a minute";
    }

    protected override string getVietNamText()
    {
        return "Vui lòng chờ đợi trong giây lát";
    }

    protected override string getSpanishText()
    {
        return "Espere un minuto";
    }

    protected override string getRussianText()
    {
        return "Подождите";
    }

    protected override string getItalianText()
    {
        return "Attendi un minuto";
    }

    protected override string getChineseSimpleText()
    {
        return "等一下";
    }

    protected override string getChineseTradText()
    {
        return "等一下";
    }

    protected override string getJapaneseText()
    {
        return "少々お待ちください";
    }

    protected override string getGermanText()
    {
        return "Einen Moment bitte ";
    }

    protected override string getFrenchText()
    {
        return "Attendez une minute";
    }

    protected override string getDutchText()
    {
        return "Wacht even";
    }

    protected override string getTurkishText()
    {
        return "Bir dakika";
    }

    public override NotifyController.NotifyType getNotificationType()
    {
        // The category is warning, not the info used by the data-loading wait message.
        return NotifyController.NotifyType.warning;
    }
}
