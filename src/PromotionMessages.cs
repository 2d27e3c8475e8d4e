/*
 * Defines three SmartFoxServer extension messages for promotions: fetching the player's code and
 * rewards, claiming a code, and receiving one reward. Each one supplies a command name. Claim and
 * receive build their request object in createMessage. Each one reads the response in
 * onExtensionResponse before passing it on to the base class.
 */
using Sfs2X.Entities.Data;


public class PromotionMessages
{

    public class GetPromotionMessage : BaseMessageObject
    {
        protected override string command
        {
            get
            {
                return "get_promotion_code";
            }
        }

        public string promotionCode{ get; private set; }

        public long receiveRewardTime{ get; private set; }

        public ISFSArray rewardArray{ get; private set; }

        public bool canShowClaim
        {
            // Claiming is offered only while receive_code_time is zero or negative; any positive
            // value hides it.
            get{ return receiveRewardTime <= 0; }
        }

        public bool haveReward
        {
            get
            {
                // Returns true at the first reward whose received flag is false, and returns false
                // for an empty array. rewardArray is null until onExtensionResponse has run, so
                // this must not be read before then.
                ISFSObject reward =null;
                for (int i = 0; i < rewardArray.Count; i++)
                {
                    reward = rewardArray.GetSFSObject(i);
                    if (!reward.GetBool("received"))
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        protected override bool onExtensionResponse(string cmd, ISFSObject o)
        {
            // The fields are set before the base handler is called, and its return value is passed
            // through unchanged.
            promotionCode = o.GetUtfString("promotion_code");
            receiveRewardTime = o.GetLong("receive_code_time");
            rewardArray = o.GetSFSArray("rewards");

            return base.onExtensionResponse(cmd, o);
        }

    }


    public class ClaimPromotionMessage : BaseMessageObject
    {
        public ClaimPromotionMessage(string promotionCode)
        {
            this.promotionCode = promotionCode;
        }
        protected override string command
        {
            get
            {
                return "claim_promotion_reward";
            }
        }

        public string promotionCode{ get; private set; }

        public int diamond{ get; private set; }
        public int errorCode{ get; private set; }

        protected override ISFSObject createMessage()
        {
            // The request payload holds only the code that was given to the constructor.
            ISFSObject o = Sfs2X.Entities.Data.SFSObject.NewInstance();
            o.PutUtfString("promotion_code", promotionCode);
            return o;
        }

        protected override bool onExtensionResponse(string cmd, ISFSObject o)
        {
            // On error, codes 1 and 2 each show their own notification, and any other code shows
            // nothing. diamond keeps its default of 0 in every error case.
            if (o.ContainsKey("errorCode"))
            {
                int errorCode = o.GetInt("errorCode");
                switch (errorCode)
                {
                    case 1:
                        new YouAreNotNewUserNotificationAdapter().show();
                        break;
                    case 2:
                        new WrongCodeInvitationNotificationAdapter().show();
                        break;
                }
            }
            else
            {
                // On success, the diamond count is read from the key "d".
                diamond = o.GetInt("d");

            }

            return base.onExtensionResponse(cmd, o);
        }
    }


    public class ReceivePromotionMessage : BaseMessageObject
    {
        public ReceivePromotionMessage(ISFSObject reward)
        {
            // The reward object is sent back as given, under the key "reward".
            this.reward = reward;
        }
        protected override string command
        {
            get
            {
                return "receive_promotion_reward";
            }
        }

        public ISFSObject reward{ get; private set; }

        protected override ISFSObject createMessage()
        {
            ISFSObject o = Sfs2X.Entities.Data.SFSObject.NewInstance();
            o.PutSFSObject("reward", reward);

            return o;
        }

        protected override bool onExtensionResponse(string cmd, ISFSObject o)
        {
            return base.onExtensionResponse(cmd, o);
        }
    }

}
