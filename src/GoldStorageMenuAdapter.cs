/*
 * Supplies the gold storage context menu. A pending server command or the building state selects
 * which four button slots appear. getText turns the remaining time into a diamond price and keeps
 * it in a field for the click handler's affordability check. Clicks open the corresponding dialog
 * and then deselect the building.
 */
using UnityEngine;

public class GoldStorageMenuAdapter : BaseMenuAdapter
{
	BuildingV2 building;
    private int diamond;

	/// <summary>
	/// Resolves the building by id via the home scene, then forwards to the other constructor.
	/// </summary>
	public GoldStorageMenuAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
	public GoldStorageMenuAdapter (BuildingV2 building)
	{
		this.building = building;
	}

	/// <summary>
	/// Four slots, null where unused. The server-pending check is evaluated first.
	/// </summary>
	public override string[] getButtonList ()
	{
		if (HomeSceneController.instance.isSendingCommand2Server ()) {
			// Only information is offered while the server has not answered, and the delay goes to
			// BuildingSlowMessageTracking.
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
            // Casting remainTime to long before the multiplication keeps the millisecond value
            // within range.
            diamond = GameUtils.exchangeMiliSecond2Diamond((long)building.remainTime * 1000);
            return diamond.ToString();
        }
        else
        {
            // Every other button gets an empty label.
            return string.Empty;
        }
	}

	public override void onClickedOn (string buttonType)
	{
		if (ButtonMenu.BUTTON_BUILD_UPGRADE_NORAMAL.Equals (buttonType)) {
			GoldStorageUpgradeDialogAdapter adapter = new GoldStorageUpgradeDialogAdapter (building);
			BuildingUpgradeDialog.static_Show (adapter, OverlayCanvasController.getIns().transform);
		} else if (ButtonMenu.BUTTON_BUILD_INFORMATION_NORAMAL.Equals (buttonType)) {
            GoldStorageInfoDialogAdapter adapter = new GoldStorageInfoDialogAdapter(building);
            BuildingInfo.static_Show (adapter, OverlayCanvasController.getIns().transform);
		} else if (ButtonMenu.BUTTON_BUILD_INSTANT_NORMAL.Equals (buttonType)) {
            // Compares the cached price with the player's diamonds. A shortfall opens the
            // get-more-diamonds dialog.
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
			// Cancel opens without a state check; the list shows it only during an upgrade.
			BuildingCancelDialogAdapter adapter = new BuildingCancelDialogAdapter (building);
			InstantDialog.static_Show (adapter, OverlayCanvasController.getIns().transform);
		}
        // Every click ends by deselecting the building.
        HomeSceneController.instance.unSelectedGameObject();
	}
}
