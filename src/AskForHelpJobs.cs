/*
 * Jobs that wrap the help request messages and report to their own callbacks. SubmitAskForHelpJob
 * sends one submit message and notifies when it answers. GetUserAskForHelpListJob collects a
 * player's requests from the current time bucket and, when that yields fewer than 10, from one
 * bucket earlier. ShowBattleSceneJob stores an AskForHelpBattleAdapter as the current battle
 * adapter and opens the battle scene, where AnswerAskForHelpController reads it back.
 */
using Sfs2X.Entities.Data;

public class AskForHelpJobs
{
	public class SubmitAskForHelpJob : CallbackableObject, ICallbackPerform
	{
		private AskForHelpMessages.SubmitAskForHelpMessage submitAskForHelpMessage;

		public string playerTag { get; private set; }

		public int battleVersion { get; private set; }

		public string battleData { get; private set; }

		public SubmitAskForHelpJob(string playerTag, int battleVersion, string battleData)
		{
			this.playerTag = playerTag;
			this.battleVersion = battleVersion;
			this.battleData = battleData;
		}

		public override void exe()
		{
			// No cost is sent; the message turns a null cost into an empty string.
			ISFSObject cost = null;
			submitAskForHelpMessage = new AskForHelpMessages.SubmitAskForHelpMessage(playerTag, battleVersion, battleData, cost);
			submitAskForHelpMessage.addCallback(this).exe();
		}

		public void perform(object o)
		{
			// Identity check, so only this job's own message completes it.
			if (o == submitAskForHelpMessage)
			{
				OnSubmitAskForHelpMessageCompleted((AskForHelpMessages.SubmitAskForHelpMessage)o);
			}
		}

		private void OnSubmitAskForHelpMessageCompleted(AskForHelpMessages.SubmitAskForHelpMessage t)
		{
			notifyCallbacks();
		}

		public override string ToString()
		{
			return $"[SubmitAskForHelpJob: playerTag={playerTag}, battleVersion={battleVersion}, battleData={battleData}]";
		}
	}

	public class GetUserAskForHelpListJob : CallbackableObject, ICallbackPerform
	{
		private const long BUCKET_SIZE = 864000000L;

		private const int LIMIT = 20;

		private bool allowGetNext = true;

		public string playerTag { get; private set; }

		public int bucket { get; private set; }

		public ISFSArray askForHelpList { get; private set; }

		public GetUserAskForHelpListJob(string playerTag)
		{
			this.playerTag = playerTag;
			askForHelpList = SFSArray.NewInstance();
		}

		public override void exe()
		{
			// Buckets group server time by the divisor, e.g. serverTime 1,728,000,000 gives bucket
			// 2.
			bucket = (int)(SmartFoxConnection.serverTime / 864000000);
			sendMessage();
		}

		private void sendMessage()
		{
			AskForHelpMessages.GetUserAskForHelpListMessage getUserAskForHelpListMessage = new AskForHelpMessages.GetUserAskForHelpListMessage(playerTag, bucket, 20);
			getUserAskForHelpListMessage.addCallback(this).exe();
		}

		public void perform(object o)
		{
			if (o is AskForHelpMessages.GetUserAskForHelpListMessage)
			{
				OnGetUserAskForHelpListMessageCompleted((AskForHelpMessages.GetUserAskForHelpListMessage)o);
			}
		}

		private void OnGetUserAskForHelpListMessageCompleted(AskForHelpMessages.GetUserAskForHelpListMessage o)
		{
			addTo(o.outputArray);
			// Steps back at most once. For example, 4 rows from bucket 2 trigger a request for
			// bucket 1; whatever that returns is appended with no further requests, since
			// allowGetNext is then false.
			if (o.outputArray.Count < 10 && allowGetNext)
			{
				bucket--;
				sendMessage();
				allowGetNext = false;
			}
			// Callbacks fire after every response, so listeners may see the list once partly
			// filled and again after the earlier bucket is appended.
			notifyCallbacks();
		}

		private void addTo(ISFSArray arr)
		{
			for (int i = 0; i < arr.Count; i++)
			{
				askForHelpList.AddSFSObject(arr.GetSFSObject(i));
			}
		}
	}

	public class ShowBattleSceneJob : CallbackableObject
	{
		private ISFSObject battleData;

		public string playerTag { get; private set; }

		public int bucket { get; private set; }

		public long time { get; private set; }

		public ShowBattleSceneJob(ISFSObject questionObject)
		{
			string playerTag = questionObject.GetUtfString("u");
			int bucket = questionObject.GetInt("b");
			long time = questionObject.GetLong("t");
			// bd holds the battle data as a JSON string, parsed into an object here.
			ISFSObject battleData = SFSObject.NewFromJsonData(questionObject.GetUtfString("bd"));
			init(playerTag, bucket, time, battleData);
		}

		public ShowBattleSceneJob(string playerTag, int bucket, long time, ISFSObject battleData)
		{
			init(playerTag, bucket, time, battleData);
		}

		private void init(string playerTag, int bucket, long time, ISFSObject battleData)
		{
			this.playerTag = playerTag;
			this.bucket = bucket;
			this.time = time;
			this.battleData = battleData;
		}

		public override void exe()
		{
			// Set before the scene opens. AnswerAskForHelpController later casts this value back
			// to AskForHelpBattleAdapter to build its answer.
			RuntimeCenterData.currentBattleAdpater = new AskForHelpBattleAdapter(playerTag, bucket, time, battleData);
			ScreenManager.ShowBatleScene();
		}
	}
}
