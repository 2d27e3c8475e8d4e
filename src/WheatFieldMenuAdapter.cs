/*
 * Builds the context menu for a wheat field. It decides the four button slots from the building's
 * state and the server's busy flag, labels the instant-finish button with its diamond cost, and
 * opens the matching dialog on a click. getText stores the cost in diamond, and the instant click
 * reuses it, so the label must be computed before that click. Every click ends by clearing the
 * scene selection.
 */
using UnityEngine;

public class WheatFieldMenuAdapter : BaseMenuAdapter
{
    private BuildingV2 building;

    private int diamond;

    public WheatFieldMenuAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
    public WheatFieldMenuAdapter(BuildingV2 building)
    {
        this.building = building;
    }

    public override string[] getButtonList()
    {
        // A command to the server is still pending, so only Information is shown and a
        // slow-message tracking event is recorded.
        if (HomeSceneController.instance.isSendingCommand2Server())
        {
            new BuildingSlowMessageTracking().tracking();
            return new string[]
            {
                "Button-Build-Information-Normal", null, null, null
            };
        }
        // During an upgrade only Cancel and Instant are offered, whatever the level.
        if (building.buildingState == BuildingState.UpgradingBuilding)
        {
            return new string[]
            {
                "Button-Cancel-Normal", "Button-Build-Instant-Normal", null, null
            };
        }
        if (building.buildingState == BuildingState.Completed)
        {
            return new string[]
            {
                "Button-Build-Information-Normal", "Button-Build-Upgrade-Normal", null, null
            };
        }
        return new string[]
        {
            "Button-Build-Information-Normal", null, null, null
        };
    }

    public override string getText(string buttonType)
    {
        if ("Button-Build-Instant-Normal".Equals(buttonType))
        {
            // The cast applies before the multiplication, so whole seconds are converted to
            // milliseconds. For example, 12.7 becomes 12000 ms.
            diamond = GameUtils.exchangeMiliSecond2Diamond((long)building.remainTime * 1000);
            return diamond.ToString();
        }
        // Every other button gets an empty label rather than the base adapter's text.
        return string.Empty;
    }

    public override void onClickedOn(string buttonType)
    {
        if ("Button-Build-Upgrade-Normal".Equals(buttonType))
        {
            WheatFieldUpgradeDialogAdapter adapter = new WheatFieldUpgradeDialogAdapter(building);
            BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
        }
        else if ("Button-Build-Information-Normal".Equals(buttonType))
        {
            WheatfieldInfoDialogAdapter adapter = new WheatfieldInfoDialogAdapter(building);
            BuildingInfo.static_Show(adapter, OverlayCanvasController.getIns().transform);
        }
        else if ("Button-Build-Instant-Normal".Equals(buttonType))
        {
            // diamond is 0 until getText has run for the instant button.
            if (!SmartFoxConnection.isEnoughDiamond(diamond))
            {
                GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
            }
            else
            {
                BuildingBoostDialogAdapter adapter = new BuildingBoostDialogAdapter(building, diamond);
                InstantDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
            }
        }
        else if ("Button-Cancel-Normal".Equals(buttonType))
        {
            BuildingCancelDialogAdapter adapter = new BuildingCancelDialogAdapter(building);
            InstantDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
        }
        HomeSceneController.instance.unSelectedGameObject();
    }
}
