/*
 * Confirmation dialog for paying diamonds to finish a rune summon early. The parameterless
 * constructor picks the building by QueueManager.runeClass and prices its remaining time. A click
 * boosts only while that building is still summoning; otherwise a completion notice appears.
 */
using Sfs2X.Entities.Data;
using UnityEngine;

public class RuneBoostOtherDialogAdapter : BaseInstantDialogAdapter
{
    private BuildingV2 b;
    private int clientCost;

    public RuneBoostOtherDialogAdapter() : this(HomeSceneController.instance.getById(QueueManager.runeClass == 1 ? 102 : 101)) { }
    /// <summary>
    /// remainTime is cast to long before the multiplication by 1000, so long timers cannot overflow
    /// int.
    /// </summary>
    private RuneBoostOtherDialogAdapter(BuildingV2 b) : this(b, GameUtils.exchangeMiliSecond2Diamond((long)b.remainTime * 1000L)) { }
    public RuneBoostOtherDialogAdapter(BuildingV2 b, int cost)
    {
        this.b = b;
        this.clientCost = cost;
    }


    public override string getTitle()
    {
        return new SagesAreBusyLanguage().getText();
    }

    public override string getInfo()
    {
        return new DoYouWantBoostRuneLanguage().getText();
    }

    public override string getButtonText()
    {
        return clientCost.ToString();
    }

    public override void onClickedButton()
    {
        if (b.buildingState == BuildingState.SummoningRune)
        {
            HomeSceneController.instance.clientBoostRune(b.id, this.clientCost);
        }
        else
        {
            new UpgradingHasBeenCompletedNotifycationAdapter().show();
        }
    }
}
