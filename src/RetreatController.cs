using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The retreat button. It asks for confirmation; in a running battle the retreat waits for the turn
/// switch (willRetreat), before the first turn it happens at once.
/// </summary>
public class RetreatController : MonoBehaviour
{
    public Button button;

    private void Start()
    {
        this.button.onClick.AddListener(this.onClickRetreat);
    }

    public void onClickRetreat()
    {
        BattleTurnController battleController = BattleTurnController.getIns();
        if (battleController.retreatConfirmDialog != null)
        {
            return;
        }
        TwoButtonDialog dialog = TwoButtonDialog.static_Show(new ConfirmRetreatDialogAdapter(), OverlayCanvasController.getIns().transform);
        battleController.retreatConfirmDialog = dialog.gameObject;
    }

    private class ConfirmRetreatDialogAdapter : BaseTwoButtonDialogAdapter
    {
        public override string getOkButton()
        {
            return new OkLanguage().getText();
        }

        public override string getCancelButton()
        {
            return new CancelLanguage().getText();
        }

        public override void onOkButton()
        {
            BattleTurnController battleController = BattleTurnController.getIns();
            if (battleController.battleStep == BattleStep.InGame)
            {
                battleController.willRetreat = true;
            }
            else if (battleController.battleStep == BattleStep.UseSpell)
            {
                battleController.retreat();
            }
        }
    }
}
