/*
 * Backs the rune summoning boost dialog. The cost given at construction is shown as the button
 * label and sent, together with the building id, on click.
 */
using UnityEngine;

public class RuneBoostDialogAdapter : BaseInstantDialogAdapter
{


    private BuildingV2 b;
    private int clientCost;

    public RuneBoostDialogAdapter(int cost, BuildingV2 b)
    {
        this.b = b;
        this.clientCost = cost;
    }
    public override string getTitle()
    {
        return new TitleBoostUpgradeLanguage().getText();
    }

    public override string getInfo()
    {
        return new NoteBoostProgressDiamondsLanguage().getText();
    }

    public override string getButtonText()
    {
        return clientCost.ToString();
    }

    public override void onClickedButton()
    {
        // The state is read at click time. If the building has left SummoningRune since the dialog
        // opened, no boost is sent and a completion notice is shown instead.
        if (b.buildingState == BuildingState.SummoningRune)
        {
            HomeSceneController.instance.clientBoostRune(b.id,clientCost);
        }
        else
        {
            new UpgradingHasBeenCompletedNotifycationAdapter().show();
        }

    }
}
