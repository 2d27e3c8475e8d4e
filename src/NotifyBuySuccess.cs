/*
 * Produces an info-type notification congratulating the player on buying the named item, with
 * English text given by this class.
 */
using UnityEngine;

public class NotifyBuySuccess : BaseNotificationAdapter {
    string nameItem;
    public NotifyBuySuccess(string nameItem){
        this.nameItem = nameItem;
    }
    public override NotifyController.NotifyType getNotificationType() {
        return  NotifyController.NotifyType.info;
    }

    protected override string getEnglishText() {
        return string.Format("Congratulation! You have made a purchase of {0}",nameItem);
    }
}
