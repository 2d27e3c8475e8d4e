/*
 * Sends a "just joined your clan!" push to devices whose clan_tag tag equals the sender's clan
 * tag, using the sender's nickname captured at construction.
 */
using UnityEngine;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;

public class JoinClanMessage : ServerBasePushNotificationMessage {
    private string clanTag;
    private string requesterNickname;
    public JoinClanMessage() {
        clanTag = SmartFoxConnection.clanTag;
        requesterNickname = SmartFoxConnection.nickname;
    }

    /// <summary>
    /// There is no getServerLock override, so the base returns null and the command goes out
    /// without the "l" lock entry, unlike the campaign request.
    /// </summary>
    protected override ClientPushNotificationMessages.OneSignalPushMessageBuilder getBuilder() {
        ClientPushNotificationMessages.OneSignalPushMessageBuilder builder = ClientPushNotificationMessages.OneSignalPushMessageBuilder.newInstance();
        builder.addHeading(ClientPushNotificationMessages.PushLanguage.ENGLISH, "Rising Warriors!");
        builder.addFilter("tag", "clan_tag", ClientPushNotificationMessages.PushRelation.EQUAL, clanTag);
        builder.addContent(ClientPushNotificationMessages.PushLanguage.ENGLISH, string.Format("{0} just joined your clan!", requesterNickname));
        return builder;
    }

    protected override bool isValid() {
       return !string.IsNullOrEmpty(clanTag) && !string.IsNullOrEmpty(requesterNickname);
    }
}
