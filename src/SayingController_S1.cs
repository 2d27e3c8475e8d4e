/*
 * Ending this conversation saves tutorial step 2, covers the screen, then opens the tutorial
 * battle scene one second later.
 */
using UnityEngine;

public class SayingController_S1 : SayingController
{
    public override void endConversation()
    {
		PreferenceManager.saveTutorialStep (2);
        CloudCoverController.show0(CloudCoverController.Anims.cover, null);
		Invoke ("doShowScene", 1);
    }

	public void doShowScene() {
		ScreenManager.showBattleScene4Tutorial ();
	}
}
