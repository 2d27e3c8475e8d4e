/*
 * Server request messages for the help feature. Each names its extension command and packs its
 * fields into an SFSObject under the short keys listed in KEYs. Responses pass through
 * onExtensionResponse: GetAAskForHelpMessage keeps the whole response as the question,
 * GetUserAskForHelpListMessage keeps its arr array, and the others only defer to the base
 * handling.
 */
using Sfs2X.Entities.Data;

public class AskForHelpMessages
{
	/// <summary>
	/// Wire keys shared with the server. The createMessage methods below write the same literals,
	/// so a change here must be matched there.
	/// </summary>
	public class KEYs
	{
		public const string playerTag = "u";

		public const string bucket = "b";

		public const string time = "t";

		public const string battleVersion = "v";

		public const string battleData = "bd";

		public const string answer = "answer";

		public const string state = "state";

		public const string cost = "cost";

		public const string limit = "limit";

		public const string reward = "reward";
	}

	public class SubmitAskForHelpMessage : BaseMessageObject
	{
		private string costJson;

		protected override string command => "submit_ask_for_help";

		public string playerTag { get; private set; }

		public int battleVersion { get; private set; }

		public string battleData { get; private set; }

		public ISFSObject cost { get; private set; }

		public SubmitAskForHelpMessage(string playerTag, int battleVersion, string battleData, ISFSObject cost)
		{
			this.playerTag = playerTag;
			this.battleVersion = battleVersion;
			this.battleData = battleData;
			this.cost = cost;
			// A null cost is sent as an empty string under the cost key.
			if (cost == null)
			{
				costJson = string.Empty;
			}
		}

		protected override ISFSObject createMessage()
		{
			ISFSObject o = SFSObject.NewInstance();
			o.PutUtfString("u", playerTag);
			o.PutInt("v", battleVersion);
			o.PutUtfString("bd", battleData);
			o.PutUtfString("cost", costJson);
			return o;
		}

		protected override bool onExtensionResponse(string cmd, ISFSObject o)
		{
			return base.onExtensionResponse(cmd, o);
		}
	}

	public class GetAAskForHelpMessage : BaseMessageObject
	{
		protected override string command => "get_a_ask_for_help";

		public ISFSObject questionObject { get; private set; }

		/// <summary>
		/// Defers to the base createMessage, adding no fields of its own.
		/// </summary>
		protected override ISFSObject createMessage()
		{
			return base.createMessage();
		}

		protected override bool onExtensionResponse(string cmd, ISFSObject o)
		{
			// The whole response is kept; ShowBattleSceneJob reads u, b, t and the JSON string bd
			// from it.
			questionObject = o;
			return base.onExtensionResponse(cmd, o);
		}
	}

	public class GetUserAskForHelpListMessage : BaseMessageObject
	{
		protected override string command => "get_user_ask_for_help_list";

		public string playerTag { get; private set; }

		public int bucket { get; private set; }

		public int limit { get; private set; }

		public ISFSArray outputArray { get; private set; }

		public GetUserAskForHelpListMessage(string playerTag, int bucket, int limit)
		{
			this.playerTag = playerTag;
			this.bucket = bucket;
			this.limit = limit;
		}

		protected override ISFSObject createMessage()
		{
			ISFSObject o = SFSObject.NewInstance();
			o.PutUtfString("u", playerTag);
			o.PutInt("b", bucket);
			o.PutInt("limit", limit);
			return o;
		}

		protected override bool onExtensionResponse(string cmd, ISFSObject o)
		{
			// The rows arrive under arr; GetUserAskForHelpListJob appends them and checks their
			// count.
			outputArray = o.GetSFSArray("arr");
			return base.onExtensionResponse(cmd, o);
		}
	}

	public class AnswerAskForHelpMessage : BaseMessageObject
	{
		protected override string command => "answer_ask_for_help";

		public string playerTag { get; private set; }

		public int bucket { get; private set; }

		public long time { get; private set; }

		public string answer { get; private set; }

		public string reward { get; private set; }

		public AnswerAskForHelpMessage(string playerTag, int bucket, long time, string answer, string reward)
		{
			this.playerTag = playerTag;
			this.bucket = bucket;
			this.time = time;
			this.answer = answer;
			this.reward = reward;
		}

		protected override ISFSObject createMessage()
		{
			ISFSObject o = SFSObject.NewInstance();
			o.PutUtfString("u", playerTag);
			o.PutInt("b", bucket);
			// time goes out as a long, unlike bucket, matching the long that ShowBattleSceneJob
			// reads back from t.
			o.PutLong("t", time);
			o.PutUtfString("answer", answer);
			o.PutUtfString("reward", reward);
			return o;
		}

		protected override bool onExtensionResponse(string cmd, ISFSObject o)
		{
			return base.onExtensionResponse(cmd, o);
		}
	}

	public class ReleaseAskForHelpMessage : BaseMessageObject
	{
		/// <summary>
		/// Sends the release command with only the base message content;
		/// ReleaseAskForHelpController sends it without a callback.
		/// </summary>
		protected override string command => "release_question";

		protected override ISFSObject createMessage()
		{
			return base.createMessage();
		}
	}
}
