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
			// These properties have private setters that nothing here assigns, so the message
			// carries default values.
			AnswerAskForHelpMessage = new AskForHelpMessages.AnswerAskForHelpMessage(playerTag, bucket, time, answer, reward);
			AnswerAskForHelpMessage.addCallback(this).exe();
		}
	}

	public void perform(object o)
	{
		AnswerAskForHelpMessage = null;
	}
}
