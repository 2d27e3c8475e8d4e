/*
 * Serves the gate's context menu, which in the normal state also offers a defence button for
 * choosing a gate. Upgrade and information each pick a wall-specific dialog adapter by building
 * id. Four ids are recognised, and any other id opens nothing. The instant-finish price is
 * computed in getText, cached, and checked against the player's diamonds on click. Every click
 * then deselects the building.
 */
using UnityEngine;

public class GateMenuAdapter : BaseMenuAdapter
{
	BuildingV2 building;
    private int diamond;

	/// <summary>
	/// Looks up the building by id in the home scene and passes it to the main constructor.
	/// </summary>
	public GateMenuAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
	public GateMenuAdapter (BuildingV2 building)
	{
		this.building = building;
	}

	/// <summary>
	/// Four entries with null for empty slots. A pending server command takes precedence over the
	/// building state.
	/// </summary>
	public override string[] getButtonList ()
	{
		if (HomeSceneController.instance.isSendingCommand2Server ()) {
			new BuildingSlowMessageTracking().tracking ();
			return new string[]{ ButtonMenu.BUTTON_BUILD_INFORMATION_NORAMAL, null, null, null };
		} else if (building.buildingState == BuildingState.UpgradingBuilding) {			
			return new string[]{ ButtonMenu.BUTTON_CANCEL_NORMAL, ButtonMenu.BUTTON_BUILD_INSTANT_NORMAL, null, null };
		} else if (building.buildingState == BuildingState.Normal) {
			// Normal state offers information, upgrade and the defence button.
			return new string[]{ ButtonMenu.BUTTON_BUILD_INFORMATION_NORAMAL, ButtonMenu.BUTTON_BUILD_UPGRADE_NORAMAL, ButtonMenu.BUTTON_DEFENCE_NORMAL, null };
		} else {
			return new string[]{ ButtonMenu.BUTTON_BUILD_INFORMATION_NORAMAL, null, null, null };
		}
	}

	public override string getText (string buttonType)
	{
        if (ButtonMenu.BUTTON_BUILD_INSTANT_NORMAL.Equals(buttonType))
        {
            // The long cast happens before multiplying by 1000, so large times do not overflow
            // int.
            diamond = GameUtils.exchangeMiliSecond2Diamond((long)building.remainTime * 1000);
            return diamond.ToString();
        }
        else
        {
            // Non-instant buttons receive an empty label.
            return string.Empty;
        }
	}

	public override void onClickedOn (string buttonType)
	{
		if (ButtonMenu.BUTTON_DEFENCE_NORMAL.Equals (buttonType)) {
			// Defence opens the gate-choosing dialog for this building.
			ShowDialogController.showWallChooseGateDialog (building);
		} else if (ButtonMenu.BUTTON_BUILD_UPGRADE_NORAMAL.Equals (buttonType)) {
			WallUpgradeDialogAdapter adapter = null;
			// The upgrade adapter is chosen by building id: 51 steel, 52 thorn, 53 magic, 54
			// miracle. Any other id shows no dialog.
			switch (building.id) {
				case 51:
					adapter = new StealWallUpgradeDialogAdapter (building);
					BuildingUpgradeDialog.static_Show (adapter, OverlayCanvasController.getIns().transform);
					break;
				case 53:
					adapter = new MagicWallUpgradeDialogApdater (building);
					BuildingUpgradeDialog.static_Show (adapter, OverlayCanvasController.getIns().transform);
					break;
				case 52:
					adapter = new ThornWallUpgradeDialogAdapter( building);
					BuildingUpgradeDialog.static_Show (adapter, OverlayCanvasController.getIns().transform);
					break;
				case 54:
					adapter = new MiracleWallUpgradeDialogAdapter( building);
					BuildingUpgradeDialog.static_Show (adapter, OverlayCanvasController.getIns().transform);
					break;
			}
			
		} else if (ButtonMenu.BUTTON_BUILD_INSTANT_NORMAL.Equals (buttonType)) {
			
            // The price cached by getText decides between the boost dialog and the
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
			// Cancel opens its dialog whatever the state; the list offers it only during an
			// upgrade.
			BuildingCancelDialogAdapter adapter = new BuildingCancelDialogAdapter (building);
			InstantDialog.static_Show (adapter, OverlayCanvasController.getIns().transform);
		} else if (ButtonMenu.BUTTON_BUILD_INFORMATION_NORAMAL.Equals (buttonType)) {
			switch (building.id) {
				case 51:
                    // The adapter declared in case 51 belongs to the whole switch block, so the
                    // later cases assign to the same variable. Ids outside 51 to 54 open nothing.
                    WallInfoDialogAdapter adapter = new SteelWallInfoDialogAdapter(building);
                    BuildingInfo.static_Show (adapter, OverlayCanvasController.getIns().transform);
					break;
				case 53:
					adapter = new MagicWallInfoDialogAdapter (building);
					BuildingInfo.static_Show (adapter, OverlayCanvasController.getIns().transform);
					break;
				case 52:
					adapter = new ThornWallInfoDialogAdapter( building);
					BuildingInfo.static_Show (adapter, OverlayCanvasController.getIns().transform);
					break;
				case 54:
					adapter = new MiracleWallInfoDialogAdapter( building);
					BuildingInfo.static_Show (adapter, OverlayCanvasController.getIns().transform);
					break;
			}
		}
        // Deselects the building after any click.
        HomeSceneController.instance.unSelectedGameObject();
	}
}
