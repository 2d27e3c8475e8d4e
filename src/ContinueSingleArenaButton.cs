/*
 * After the cloud cover animation finishes, fetches the battle adapter, clears the current battle,
 * then asks the adapter to continue with a new ContinueBattleAction built on the battle
 * controller.
 */
using UnityEngine;
using UnityEngine.UI;

public class ContinueSingleArenaButton : MonoBehaviour {

    public BattleTurnController battleController{
        get{
            return BattleTurnController.getIns();
        }
    }

    public void clickOn(){
        CloudCoverController.show0 (CloudCoverController.Anims.cover, () => {
            IBattleAdapter battleAdapter = this.battleController.battleDataAdapter;
            this.battleController.cleanBattle();
            ContinueBattleAction action = new ContinueBattleAction(this.battleController);
            battleAdapter.continueBattle(action);
        });
    }
}
