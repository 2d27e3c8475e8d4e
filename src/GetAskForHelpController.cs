/*
 * Fetches one help question and starts answering it. getNewQuestion sends a request once, and the
 * response stores the question and reveals the answer button. tryToAnswer covers the screen, opens
 * the battle scene for that question after one second, and removes the dialog shortly after.
 */
using UnityEngine;

public class GetAskForHelpController : MonoBehaviour, ICallbackPerform
{
	[Header("Object")]
	public GameObject dialog;

	public GameObject button_answer;

	private AskForHelpMessages.GetAAskForHelpMessage getAAskForHelpMessage;

	private Sfs2X.Entities.Data.ISFSObject questionObject;

	public void getNewQuestion()
	{
		// The message field is never cleared in this class, so later calls on this instance send
		// nothing.
		if (getAAskForHelpMessage == null)
		{
			getAAskForHelpMessage = new AskForHelpMessages.GetAAskForHelpMessage();
			getAAskForHelpMessage.addCallback(this).exe();
		}
	}

	public void tryToAnswer()
	{
		CloudCoverController.show0(CloudCoverController.Anims.cover, null);
		Invoke("cloudClose", 1f);
		Object.Destroy(dialog, 1.1f);
		base.gameObject.SetActive(false);
	}

	private void cloudClose()
	{
		new AskForHelpJobs.ShowBattleSceneJob(questionObject).exe();
	}

	public void perform(object o)
	{
		if (o is AskForHelpMessages.GetAAskForHelpMessage)
		{
			OnGetAAskForHelpMessageCompleted((AskForHelpMessages.GetAAskForHelpMessage)o);
		}
	}

	private void OnGetAAskForHelpMessageCompleted(AskForHelpMessages.GetAAskForHelpMessage o)
	{
		questionObject = o.questionObject;
		button_answer.SetActive(value: true);
	}
}
