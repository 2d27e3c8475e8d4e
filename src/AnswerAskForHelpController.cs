using UnityEngine;

/// <summary>
/// Sends an answer; only one request is in flight at a time, and perform clears it so another can
/// follow.
/// </summary>
public class AnswerAskForHelpController : MonoBehaviour, ICallbackPerform
{
	public string playerTag { get; private set; }

	public int bucket { get; private set; }

	public long time { get; private set; }

	public string answer { get; private set; }

	public string reward { get; private set; }

	private AskForHelpMessages.AnswerAskForHelpMessage AnswerAskForHelpMessage { get; set; }

	public void answer1()
	{
		if (AnswerAskForHelpMessage == null)
		{
			// The question is the one the running help battle was opened for; the answer is the
			// helper's troops in the question's own format.
			AskForHelpBattleAdapter adapter = (AskForHelpBattleAdapter)RuntimeCenterData.currentBattleAdpater;
			playerTag = adapter.playerTag;
			bucket = adapter.bucket;
			time = adapter.time;
			answer = adapter.getAskForHelpBattleData();
			AnswerAskForHelpMessage = new AskForHelpMessages.AnswerAskForHelpMessage(playerTag, bucket, time, answer, reward);
			AnswerAskForHelpMessage.addCallback(this).exe();
		}
	}

	public void perform(object o)
	{
		AnswerAskForHelpMessage = null;
	}
}
