/*
 * Holds a message that asks the server to claim a replay's defense reward: the nested class
 * supplies the "claim_replay_reward" command and wraps the given replay object under
 * "replay_data".
 */
using Sfs2X.Entities.Data;
using UnityEngine;

public class ReplayMessages {

    public class UserClaimDefenseRewardMessage : BaseMessageObject {
        public UserClaimDefenseRewardMessage(ISFSObject replayItem) {
            this.replayItem = replayItem;
        }

        protected override string command {
            get {
                return "claim_replay_reward";
            }
        }

        public ISFSObject replayItem { get; private set; }

        protected override ISFSObject createMessage() {
            ISFSObject o = SFSObject.NewInstance();
            o.PutSFSObject("replay_data", replayItem);
            return o;
        }
    }

}
