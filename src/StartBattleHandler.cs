using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The "fight" button of the spell phase: ends the phase and plays the first turn.
/// </summary>
public class StartBattleHandler : MonoBehaviour
{
    public Button button;

    private void Start()
    {
        this.button.onClick.AddListener(this.startBattle);
    }

    /// <summary>
    /// Only in the spell phase, so a second call (button and x2 speed) does nothing.
    /// </summary>
    public void startBattle()
    {
        BattleTurnController battleController = BattleTurnController.getIns();
        if (battleController.battleStep != BattleStep.UseSpell)
        {
            return;
        }
        battleController.spellController.unSelectedAll();
        battleController.clientSendStartBattle();
        battleController.startFirstTurn();
    }
}
