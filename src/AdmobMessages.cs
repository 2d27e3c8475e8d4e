/*
 * Two request messages for the rewarded-ad feature, each naming its server command and reading the
 * same reply fields. The reply handlers copy the server's "time" and "current" values and stamp
 * the local clock at the moment the reply is handled, so the controller can later relate server
 * time to client time. Only the reward message sends a payload, taken from the controller's
 * configuration for the player's current level.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class AdmobMessages
{
    public class ReceiveViewAdsRewardMessage : BaseMessageObject
    {
        protected override string command
        {
            get
            {
                return "receive_view_ads_reward";
            }
        }

        public long serverCurrentTime { get; private set; }
        public long userViewAdsTime { get; private set; }
        public long clientCurrentTime { get; private set; }
        /// <summary>
        /// Sends the reward object and the hour interval from the controller's level config, so the
        /// server receives the same values the client shows.
        /// </summary>
        protected override ISFSObject createMessage()
        {
            ISFSObject so = SFSObject.NewInstance();
            so.PutSFSObject("reward", AdmobRewardAdsController.instance.reward);
            so.PutInt("interval", AdmobRewardAdsController.instance.interval_hour);

            return so;
        }
        protected override bool onExtensionResponse(string cmd, ISFSObject o)
        {
            // "time" is the user's last ad view and "current" is the server's clock; the local
            // time is recorded right here so the three values belong to the same instant.
            userViewAdsTime = o.GetLong("time");
            serverCurrentTime = o.GetLong("current");
            clientCurrentTime = GameUtils.getCurrentTimeJava();

            return base.onExtensionResponse(cmd, o);
        }
    }

    public class GetUserViewAdsTimeMessage : BaseMessageObject
    {
        protected override string command
        {
            get
            {
                return "get_user_view_ads_time";
            }
        }
        public long serverCurrentTime { get; private set; }
        public long userViewAdsTime { get; private set; }
        public long clientCurrentTime { get; private set; }
        protected override bool onExtensionResponse(string cmd, ISFSObject o)
        {
            userViewAdsTime = o.GetLong("time");
            serverCurrentTime = o.GetLong("current");
            clientCurrentTime = GameUtils.getCurrentTimeJava();

            return base.onExtensionResponse(cmd, o);
        }
    }

}
