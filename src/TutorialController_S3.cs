/*
 * On start, when the saved tutorial step is 3, builds the step-3 story conversation and shows the
 * story panel; quick-login players also get an account warning.
 */
using UnityEngine;

public class TutorialController_S3 : MonoBehaviour
{
    private GameObject panel_Saying;
    public GameObject panel_Story;

    // Use this for initialization
    private void Start()
    {
		if (PreferenceManager.getTutorialStep () == 3) {
			panel_Saying = SayingByEventController.conversation (ConversationType.Lyrics_Story_Step3);
			panel_Story.SetActive (true);
		}

        if ("quick".Equals(RuntimeCenterData.loginType)) {
            WarningNotConnectAccount.show();
        }
    }

    private void startConversation()
    {
        // panel_Saying is set only in the step-3 case.
        panel_Saying.SetActive(true);
    }

    public void HandleAfterStory()
    {
        Invoke("startConversation", 0.15f);
    }
}
