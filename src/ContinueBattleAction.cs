/*
 * Hands new battle data from the caller to the BattleTurnController given at construction; with no
 * controller it only logs an error.
 */
using Sfs2X.Entities.Data;
using UnityEngine;

public class ContinueBattleAction
{
    private BattleTurnController controller;


    public void doAction(ISFSObject newBattleData)
    {
        // A null controller is logged rather than thrown, so the incoming data is dropped.
        if (this.controller != null)
        {
            controller.handleContinueBattle(newBattleData);
        }
        else
        {
            Debug.LogErrorFormat("Do mạng chậm hay 1 lý do nào đó thì chỗ này sẽ == null.");
        }
    }

    public ContinueBattleAction(BattleTurnController controller)
    {
        this.controller = controller;
    }
}
