/*
 * Builds a push notification telling every device tagged with the sender's clan tag that the
 * sender asked to start a campaign, under a five-minute server lock keyed by that clan. The
 * inherited push() calls isValid, then getBuilder and getServerLock, and sends the result.
 */
using UnityEngine;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;


public class ClanMemberRequestStartCampaignMessage : ServerBasePushNotificationMessage {
    private string clanTag;
    private string requesterNickname;
    /// <summary>
    /// Clan tag and nickname are copied from SmartFoxConnection when the object is built, so later
    /// changes there do not reach this message.
    /// </summary>
    public ClanMemberRequestStartCampaignMessage() {
        clanTag = SmartFoxConnection.clanTag;
        requesterNickname = SmartFoxConnection.nickname;
    }

    protected override ClientPushNotificationMessages.OneSignalPushMessageBuilder getBuilder() {
        ClientPushNotificationMessages.OneSignalPushMessageBuilder builder = ClientPushNotificationMessages.OneSignalPushMessageBuilder.newInstance();
        builder.addHeading(ClientPushNotificationMessages.PushLanguage.ENGLISH, "Rising Warriors!");
        builder.addFilter("tag", "clan_tag", ClientPushNotificationMessages.PushRelation.EQUAL, clanTag);
        builder.addContent(ClientPushNotificationMessages.PushLanguage.ENGLISH, string.Format("{0} just requested start a campaign!", requesterNickname));
        return builder;
    }

    protected override ClientPushNotificationMessages.ServerLockObject getServerLock() {
        const long fiveMinutes = 5 * 60 * 1000;
        return new ClientPushNotificationMessages.ServerLockObject("request_start_campaign", clanTag, fiveMinutes);
    }
    protected override bool isValid() {
       return !string.IsNullOrEmpty(clanTag) && !string.IsNullOrEmpty(requesterNickname);
    }
}
