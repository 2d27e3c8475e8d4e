/*
 * Sends the release_question command on request. No callback is registered, so perform receives
 * nothing from this message.
 */
using UnityEngine;

public class ReleaseAskForHelpController : MonoBehaviour, ICallbackPerform
{
	private AskForHelpMessages.ReleaseAskForHelpMessage ReleaseAskForHelpMessage { get; set; }

	public void releaseQuestion()
	{
		ReleaseAskForHelpMessage = new AskForHelpMessages.ReleaseAskForHelpMessage();
		ReleaseAskForHelpMessage.exe();
	}

	public void perform(object o)
	{
	}
}
