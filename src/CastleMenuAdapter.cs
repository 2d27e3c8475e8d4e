/*
 * Supplies the castle's context menu. The button set depends on whether a server command is
 * pending and on the building's state. The instant button shows a diamond price that getText
 * caches and onClickedOn reuses for the affordability check. Each click opens the matching
 * upgrade, information, boost or cancel dialog and then deselects the building.
 */
using System;
using UnityEngine;

public class CastleMenuAdapter : BaseMenuAdapter
{
	BuildingV2 building;
    private int diamond;

	/// <summary>
	/// Looks the building up by id in the home scene, then delegates to the BuildingV2 constructor.
	/// </summary>
	public CastleMenuAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
	public CastleMenuAdapter (BuildingV2 building)
	{
		this.building = building;
	}

	/// <summary>
	/// Four slots, with empty ones null. A pending server command is checked first and wins over
	/// the building state.
	/// </summary>
	public override string[] getButtonList ()
	{
		if (HomeSceneController.instance.isSendingCommand2Server ()) {
			// Only the information button is offered while the server has not answered, and the
			// wait is reported to BuildingSlowMessageTracking.
			new BuildingSlowMessageTracking().tracking ();
			return new string[]{ ButtonMenu.BUTTON_BUILD_INFORMATION_NORAMAL, null, null, null };
		} else if (building.buildingState == BuildingState.UpgradingBuilding) {			
			return new string[]{ ButtonMenu.BUTTON_CANCEL_NORMAL, ButtonMenu.BUTTON_BUILD_INSTANT_NORMAL, null, null };
		} else if (building.buildingState == BuildingState.Normal) {
			return new string[]{ ButtonMenu.BUTTON_BUILD_INFORMATION_NORAMAL, ButtonMenu.BUTTON_BUILD_UPGRADE_NORAMAL, null, null };
		} else {
			return new string[]{ ButtonMenu.BUTTON_BUILD_INFORMATION_NORAMAL, null, null, null };
		}
	}

	public override string getText (string buttonType)
	{
        if (ButtonMenu.BUTTON_BUILD_INSTANT_NORMAL.Equals(buttonType))
        {
            // The cast to long comes before the multiplication by 1000, so large remaining times
            // convert to milliseconds without int overflow.
            diamond = GameUtils.exchangeMiliSecond2Diamond((long)building.remainTime * 1000);
            return diamond.ToString();
        }
        else
        {
            // Every button other than instant finish gets an empty label rather than the base
            // adapter's text.
            return string.Empty;
        }
	}

	public override void onClickedOn (string buttonType)
	{
		if (ButtonMenu.BUTTON_BUILD_UPGRADE_NORAMAL.Equals (buttonType)) {
			CastleUpgradeDialogAdapter adapter = new CastleUpgradeDialogAdapter (building);
            BuildingUpgradeDialog.static_Show (adapter, OverlayCanvasController.getIns().transform);
		} else if (ButtonMenu.BUTTON_BUILD_INFORMATION_NORAMAL.Equals (buttonType)) {
			CastleInfoDialogAdapter adapter = new CastleInfoDialogAdapter (building);
			BuildingInfo.static_Show (adapter, OverlayCanvasController.getIns().transform);
		} else if (ButtonMenu.BUTTON_BUILD_INSTANT_NORMAL.Equals (buttonType)) {
			// Uses the price cached by the last getText call. A shortfall opens the
			// get-more-diamonds dialog instead.
			if (SmartFoxConnection.isEnoughDiamond(diamond))
            {
                BuildingBoostDialogAdapter adapter = new BuildingBoostDialogAdapter(building, diamond);
                InstantDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
            }
            else
            {
                GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
            }
		} else if (ButtonMenu.BUTTON_CANCEL_NORMAL.Equals (buttonType)) {		
			// Cancel opens its dialog without checking state; the button list offers it only
			// during an upgrade.
			BuildingCancelDialogAdapter adapter = new BuildingCancelDialogAdapter (building);
			InstantDialog.static_Show (adapter, OverlayCanvasController.getIns().transform);
		}
        // Deselects the building after any click, recognised or not.
        HomeSceneController.instance.unSelectedGameObject();
	}
}
