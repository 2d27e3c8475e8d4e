/*
 * Builds the defence statue's context menu. The button set comes from pending server activity and
 * from the building's state, and the normal state includes summon. getText prices the
 * instant-finish button in diamonds and stores the price. onClickedOn relies on that stored price
 * when checking whether the player can pay. Each click opens one dialog by button type and then
 * deselects the building.
 */
using UnityEngine;

public class DefenceStatueMenuAdapter : BaseMenuAdapter
{
	BuildingV2 building;
    private int diamond;

	/// <summary>
	/// Fetches the building from the home scene by id before delegating to the other constructor.
	/// </summary>
	public DefenceStatueMenuAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
	public DefenceStatueMenuAdapter (BuildingV2 building)
	{
		this.building = building;
	}

	/// <summary>
	/// Always four entries, with null filling unused slots. A pending server command takes priority
	/// over state.
	/// </summary>
	public override string[] getButtonList ()
	{
		if (HomeSceneController.instance.isSendingCommand2Server ()) {
			// While waiting on the server, the delay is reported to BuildingSlowMessageTracking
			// and only information is offered.
			new BuildingSlowMessageTracking().tracking ();
			return new string[]{ ButtonMenu.BUTTON_BUILD_INFORMATION_NORAMAL, null, null, null };
		} else if (building.buildingState == BuildingState.UpgradingBuilding) {
			return new string[]{ ButtonMenu.BUTTON_CANCEL_NORMAL, ButtonMenu.BUTTON_BUILD_INSTANT_NORMAL, null, null };
		} else if (building.buildingState == BuildingState.Normal) {
			// Normal state offers information, upgrade and summon.
			return new string[]{ ButtonMenu.BUTTON_BUILD_INFORMATION_NORAMAL, ButtonMenu.BUTTON_BUILD_UPGRADE_NORAMAL, ButtonMenu.BUTTON_SUMMON_NORMAL, null };
		} else {
			return new string[]{ ButtonMenu.BUTTON_BUILD_INFORMATION_NORAMAL, null, null, null };
		}
	}

	public override string getText (string buttonType)
	{
        if (ButtonMenu.BUTTON_BUILD_INSTANT_NORMAL.Equals(buttonType))
        {
            // The cast to long precedes the multiplication, so converting to milliseconds does not
            // overflow int.
            diamond = GameUtils.exchangeMiliSecond2Diamond((long)building.remainTime * 1000);
            return diamond.ToString();
        }
        else
        {
            return base.getText(buttonType);
        }
	}

	public override void onClickedOn (string buttonType)
	{
		if (ButtonMenu.BUTTON_SUMMON_NORMAL.Equals (buttonType)) {
			// The summon dialog receives this building's id and level, with 1 as the last
			// argument.
			RuneSummonDialog.static_show (OverlayCanvasController.getIns().transform, building.id, building.level, 1);
		} else if (ButtonMenu.BUTTON_BUILD_INSTANT_NORMAL.Equals (buttonType)) {			
			// Instant finish does anything only while the building is upgrading.
			if (building.buildingState == BuildingState.UpgradingBuilding) {
                // Uses the price cached by getText. If the player lacks diamonds, the
                // get-more-diamonds dialog replaces the boost dialog.
                if (SmartFoxConnection.isEnoughDiamond(diamond))
                {
                    BuildingBoostDialogAdapter adapter = new BuildingBoostDialogAdapter(building, diamond);
                    InstantDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
                }
                else
                {
                    GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
                }				
			}
		} else if (ButtonMenu.BUTTON_BUILD_UPGRADE_NORAMAL.Equals (buttonType)) {
			DefenceStatueUpgradeDIalogAdapter adapter = new DefenceStatueUpgradeDIalogAdapter (building);
			BuildingUpgradeDialog.static_Show (adapter, OverlayCanvasController.getIns().transform);
		} else if (ButtonMenu.BUTTON_BUILD_INFORMATION_NORAMAL.Equals (buttonType)) {
			DefenceStatueInfoDialogAdapter adapter = new DefenceStatueInfoDialogAdapter (building);
			BuildingInfo.static_Show (adapter, OverlayCanvasController.getIns().transform);
		} 
		else if (ButtonMenu.BUTTON_CANCEL_NORMAL.Equals (buttonType)) {
			// Cancel is honoured only during an upgrade; other states fall through to deselection.
			if (building.buildingState == BuildingState.UpgradingBuilding) {
				BuildingCancelDialogAdapter adapter = new BuildingCancelDialogAdapter (building);
				InstantDialog.static_Show (adapter, OverlayCanvasController.getIns().transform);
			}
		}
        // Every click ends here, deselecting the building.
        HomeSceneController.instance.unSelectedGameObject();
	}

}
