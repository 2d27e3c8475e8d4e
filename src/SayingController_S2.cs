/*
 * Ending this conversation saves tutorial step 3 and has the shared battle turn controller show
 * its end-of-battle dialog with argument 0.
 */
using UnityEngine;

public class SayingController_S2 : SayingController
{
    BattleTurnController battleTurnController
    {
        get
        {
            return BattleTurnController.getIns();
        }
    }

    public override void endConversation()
    {
		PreferenceManager.saveTutorialStep (3);
        battleTurnController.showEndBattleDialog(0);
    }
}
