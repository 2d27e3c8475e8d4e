/*
 * Builds the context menu for a warship building: which buttons appear, the label of the instant
 * button, and what each click opens. The building id decides the army type, and the army type
 * picks the reinforcement queue and the info and upgrade dialog adapters. getText computes the
 * diamond cost and stores it in a field, which onClickedOn later reads. Every click ends by
 * clearing the scene's selection.
 */
using UnityEngine;

public class WarshipMenuAdapter : BaseMenuAdapter
{
    private BuildingV2 building;

    private int diamond;
    private ArmyType armyType;

    /// <summary>
    /// Looks the building up by id in the home scene and delegates to the other constructor.
    /// </summary>
    public WarshipMenuAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
    public WarshipMenuAdapter(BuildingV2 building)
    {
        this.building = building;
        setArmyType();
    }

    private BaseReinforcement baseReinforcement
    {
        // Reads the reinforcement queue for this army type again on every access.
        get { return ReinforcementController.instance.reinforceList.getReinforcementQueue(armyType); }
    }

    /// <summary>
    /// Hands the building and the loaded buttons to the tutorial flow once the menu has loaded.
    /// </summary>
    public override void callbackAfterLoaded()
    {
        TutorialFlowController.Instance.reinforceInfantryWarship2(building, buttons);
    }

    /// <summary>
    /// Each result has four slots, and null marks an empty slot. While a command to the server is
    /// pending, only Information is offered and a slow-message tracking event is sent.
    /// </summary>
    public override string[] getButtonList()
    {
        if (HomeSceneController.instance.isSendingCommand2Server())
        {
            new BuildingSlowMessageTracking().tracking();
            return new string[]
            {
                "Button-Build-Information-Normal", null, null, null
            };
        }
        if (building.buildingState == BuildingState.UpgradingBuilding)
        {
            // Level 0 means the building is still being built, so training and reinforcement are
            // left out.
            if (building.level > 0)
            {
                return new string[]
                {
                    "Button-Cancel-Normal", "Button-Training-Normal", "Button-Reinforce", "Button-Build-Instant-Normal"
                };
            }
            else
            {
                return new string[]
                {
                    "Button-Cancel-Normal", "Button-Build-Instant-Normal", null, null
                };
            }
        }
        if (building.buildingState == BuildingState.Completed)
        {
            return new string[]
            {
                "Button-Build-Information-Normal", isReinForceRunning ? null : "Button-Build-Upgrade-Normal", "Button-Training-Normal",
                "Button-Reinforce"
            };
        }
        return new string[]
        {
            "Button-Build-Information-Normal", null, null, null
        };
    }

    private bool isReinForceRunning
    {
        get
        {
            if (baseReinforcement.isRunning || baseReinforcement.queue.Count > 0)
            {
                return true;
            }
            return false;
        }
    }

    public override string getText(string buttonType)
    {
        if ("Button-Build-Instant-Normal".Equals(buttonType))
        {
            // The cast binds before the multiplication, so remainTime is converted to long first
            // and any fraction is dropped. For example, 12.7 becomes 12, then 12000 ms. The result
            // is kept in diamond for the instant click.
            diamond = GameUtils.exchangeMiliSecond2Diamond((long)building.remainTime * 1000);
            return diamond.ToString();
        }

        return base.getText(buttonType);
    }

    public override void onClickedOn(string buttonType)
    {
        if ("Button-Training-Normal".Equals(buttonType))
        {
            ShowDialogController.showChooseTroopDialog(building);
        }
        else if ("Button-Reinforce".Equals(buttonType))
        {
            ReinForceDialog.show(armyType);
        }
        else if ("Button-Build-Instant-Normal".Equals(buttonType))
        {
            // diamond holds the value from the last getText call for the instant button. Before
            // any such call it is 0.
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
        else if ("Button-Build-Upgrade-Normal".Equals(buttonType))
        {
            WarshipUpgradeDialogController adapter = getUpgradeAdapter();
            BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
        }
        else if ("Button-Build-Information-Normal".Equals(buttonType))
        {
            WarshipInfoDialogAdapter adapter = getInfoAdapter();
            BuildingInfo.static_Show(adapter, OverlayCanvasController.getIns().transform);
        }
        else if ("Button-Cancel-Normal".Equals(buttonType) && building.buildingState == BuildingState.UpgradingBuilding)
        {
            BuildingCancelDialogAdapter adapter = new BuildingCancelDialogAdapter(building);
            InstantDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
        }

        HomeSceneController.instance.unSelectedGameObject();
    }

    private void setArmyType()
    {
        // Ids other than 601–604 leave armyType at its default value.
        switch (building.id)
        {
            case 601:
                armyType = ArmyType.Infantry;
                break;
            case 602:
                armyType = ArmyType.Skirmisher;
                break;
            case 603:
                armyType = ArmyType.Supporter;
                break;
            case 604:
                armyType = ArmyType.Cavalry;
                break;
        }
    }

    private WarshipInfoDialogAdapter getInfoAdapter()
    {
        if (ArmyType.Infantry.Equals(armyType))
        {
            return new InfantryWarshipInfoDialogAdapter(building);
        }
        if (ArmyType.Skirmisher.Equals(armyType))
        {
            return new SkirmisherWarshipInfoDialogAdapter(building);
        }
        if (ArmyType.Supporter.Equals(armyType))
        {
            return new SupporterWarshipInfoDialogAdapter(building);
        }
        if (ArmyType.Cavalry.Equals(armyType))
        {
            return new CavalryWarshipInfoDialogAdapter(building);
        }

        // Returns null when armyType matches none of the four types, and that null is then passed
        // straight to the dialog.
        return null;
    }

    private WarshipUpgradeDialogController getUpgradeAdapter()
    {
        if (ArmyType.Infantry.Equals(armyType))
        {
            return new InfantryWarshipUpgradeDialogAdapter(building);
        }
        if (ArmyType.Skirmisher.Equals(armyType))
        {
            return new SkirmisherWarshipUpgradeDialogAdapter(building);
        }
        if (ArmyType.Supporter.Equals(armyType))
        {
            return new SupporterWarshipUpgradeDialogAdapter(building);
        }
        if (ArmyType.Cavalry.Equals(armyType))
        {
            return new CavalryWarshipUpgradeDialogAdapter(building);
        }

        // Returns null when armyType matches none of the four types.
        return null;
    }
}
