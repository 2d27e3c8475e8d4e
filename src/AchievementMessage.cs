/*
 * Request and reply wrappers for the achievement commands, with one namespace per command. A
 * builder fills the SFSObject that the caller sends, and an OutputMessage reads the reply. The Get
 * and Change replies keep nothing from their data. Claim and Reward both turn their reply into an
 * SFSAchievement, and Claim also reads the diamonds granted.
 */
using Sfs2X.Entities.Data;

// "arewardreceive" sends the achievement id under "i" (GlobalService.receiveAchievementReward);
// replies are the achievement record (SFSAchievement.Params) and the diamonds got under "d".
namespace AchievementMessage.Get
{
    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { }
    }
}

namespace AchievementMessage.Claim
{
    public class InputMessage : IInputMessage
    {
        private ISFSObject o = SFSObject.NewInstance();
        public ISFSObject toSFSObject() { return o; }
        public static Builder builder() { return new Builder(); }

        public class Builder
        {
            /// <summary>
            /// The builder holds one InputMessage and build returns that same object, so later with
            /// calls on the builder still change a message already built.
            /// </summary>
            private InputMessage m = new InputMessage();
            /// <summary>
            /// Each call writes the same key, so calling it twice keeps only the last id.
            /// </summary>
            public Builder withAchievementId(int achievementId) { m.o.PutInt(SFSAchievement.Params.achievementId, achievementId); return this; }
            public InputMessage build() { return m; }
        }
    }

    public class OutputMessage
    {
        private ISFSObject data;
        public OutputMessage(ISFSObject data) { this.data = data; }
        /// <summary>
        /// A new SFSAchievement is constructed on every read, so a caller that needs one instance
        /// should keep the result.
        /// </summary>
        public SFSAchievement updatedSFSAchievement { get { return new SFSAchievement(data); } }
        public int rewardedDiamond { get { return data.GetInt(SFSUser.Params.KEY_DIAMOND_INT); } }
    }
}

namespace AchievementMessage.Change
{
    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { }
    }
}

namespace AchievementMessage.Reward
{
    public class OutputMessage
    {
        private ISFSObject data;
        public OutputMessage(ISFSObject data) { this.data = data; }
        public SFSAchievement updatedSFSAchievement { get { return new SFSAchievement(data); } }
    }
}
