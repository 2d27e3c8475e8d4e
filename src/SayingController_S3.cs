/*
 * Ending this conversation starts the first infantry warship build, then clears the saved tutorial
 * step.
 */
using UnityEngine;

public class SayingController_S3 : SayingController
{
    public override void endConversation()
    {
		TutorialFlowController.Instance.buildInfantryWarship1 ();
		PreferenceManager.clearTutorialStep ();
    }
}
