/*
 * Base for floating building menus, holding one building id. Every property looks its value up
 * again through the SmartFox singleton and the master data on each access, so it always reflects
 * current server state. Subclasses use handleBoost and handleCancel, which first confirm that the
 * building is still under upgrade before showing the matching dialog.
 */
using UnityEngine;

public class BaseBuildingFloatingMenuAdapter : BaseMenuAdapter
{
    private int buildingId;

    public BaseBuildingFloatingMenuAdapter(int buildingId)
    {
        this.buildingId = buildingId;
    }

    protected SmartFoxConnection smartFoxConnection
    {
        get
        {
            return SmartFoxConnection.getIns();
        }
    }

    protected UserVariableController userVariableController
    {
        get
        {
            return smartFoxConnection.userVariableController;
        }
    }

    protected SFSBuilding sfsBuilding
    {
        get
        {
            // Indexes the user's buildings by the id passed to the constructor.
            return smartFoxConnection.userBuildings[buildingId];
        }
    }

    protected SFSBuilder sfsBuilder
    {
        get
        {
            return smartFoxConnection.userBuilder;
        }
    }

    protected MBuilding mBuilding
    {
        get
        {
            // Master data for the current level, looked up by building type and then by level.
            return MasterDataController.instance.buildingDatas[sfsBuilding.buildingTypeEnum][sfsBuilding.buildingLevel];
        }
    }

    protected MBuilding nextLevelBuilding
    {
        get
        {
            // Same lookup at level + 1. For example, a level 3 building reads level 4.
            return MasterDataController.instance.buildingDatas[sfsBuilding.buildingTypeEnum][sfsBuilding.buildingLevel + 1];
        }
    }

    public override string getTitleText()
    {
        return BuildingNameResolver.resolve(buildingId);
    }

    public override string getSubTitleText()
    {
        // Concatenates the localized level label with the number. Level 3 gives the label followed
        // by "3".
        return new LvLanguage().getText() + sfsBuilding.buildingLevel;
    }

    protected void handleBoost(int boostDiamondCost)
    {
        // The upgrade may have finished since the menu opened, so the builder is checked again
        // before any dialog is shown.
        if (sfsBuilder.isUpgradeBuilding(sfsBuilding.buildingId))
        {
            // Diamonds are checked here, before the boost dialog opens, using the cost supplied by
            // the caller.
            if (userVariableController.isEnoughDiamond(boostDiamondCost))
            {
                var boostDialogAdapter = new BuildingBoostDialogAdapter(sfsBuilding.buildingId, boostDiamondCost);
                InstantDialog.static_Show(boostDialogAdapter, OverlayCanvasController.getIns().transform);
            }
            else
            {
                //show get diamond more dialog
                GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
            }
        }
        else
        {
            new UpgradingHasBeenCompletedNotifycationAdapter().show();
        }
    }

    protected void handleCancel()
    {
        // Uses the same recheck as handleBoost; a finished upgrade cannot be cancelled, so the
        // completion notice is shown instead.
        if (sfsBuilder.isUpgradeBuilding(sfsBuilding.buildingId))
        {
            var cancelDialogAdapter = new BuildingCancelDialogAdapter(sfsBuilding.buildingId);
            InstantDialog.static_Show(cancelDialogAdapter, OverlayCanvasController.getIns().transform);
        }
        else
        {
            new UpgradingHasBeenCompletedNotifycationAdapter().show();
        }
    }
}
