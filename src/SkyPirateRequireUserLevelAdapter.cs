/*
 * Warning whose English text comes from a new RequiredLevelInvasionLanguage instance on each call.
 */
using UnityEngine;

public class SkyPirateRequireUserLevelAdapter : BaseNotificationAdapter {
    
    public SkyPirateRequireUserLevelAdapter() { }

    protected override string getEnglishText()
    {
        return new RequiredLevelInvasionLanguage().getText();
    }

    public override NotifyController.NotifyType getNotificationType()
    {
        return NotifyController.NotifyType.warning;
    }
}
