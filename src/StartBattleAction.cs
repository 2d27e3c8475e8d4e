/*
 * Starts the battle turn on the BattleTurnController given at construction, then passes the
 * player's in-battle units to MyCurrentUnitController.
 */
using UnityEngine;

public class StartBattleAction
{
    private BattleTurnController controller;


    public StartBattleAction(BattleTurnController controller)
    {
        this.controller = controller;
    }

    public void doAction()
    {
        if (this.controller != null)
        {
            controller.preStartBattleTurn();
            // Tutorial, Invasion and TrainingGround battles skip that hand-off, so only other
            // battle types update MyCurrentUnitController here; preStartBattleTurn still runs for
            // all of them.
            if (!controller.battleDataAdapter.isTutorialBattle && controller.battleType != BattleType.Invasion && controller.battleType != BattleType.TrainingGround)
            {
                MyCurrentUnitController.instance.updateCurrentUnitStartBattle(controller.battleDataAdapter.playerUnitInBattle);
            }
        }
        else
        {
            Debug.LogErrorFormat("Do mạng chậm hay 1 lý do nào đó thì chỗ này sẽ == null.");
        }
    }
}
