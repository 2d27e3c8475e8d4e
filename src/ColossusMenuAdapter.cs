/*
 * Drives the colossus context menu. The buttons offered depend on pending server traffic and on
 * the building's state, with a summon button in the normal state. getText computes the
 * instant-finish diamond price into a field, and onClickedOn later reads that field. After
 * loading, the current buttons are handed to the rune tutorial flow. Each click opens the matching
 * dialog and then deselects the building.
 */
using System;
using UnityEngine;

public class ColossusMenuAdapter : BaseMenuAdapter
{
	BuildingV2 building;
    private int diamond;

	/// <summary>
	/// Resolves the building through the home scene by id and forwards it to the main constructor.
	/// </summary>
	public ColossusMenuAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
	public ColossusMenuAdapter (BuildingV2 building)
	{
		this.building = building;
	}

	/// <summary>
	/// Passes the loaded buttons to the rune tutorial controller. The returned flag is not acted
	/// on, because the if body is empty.
	/// </summary>
	public override void callbackAfterLoaded(){
		if (TutorialFlowRuneController.Instance.forceBuildRune_2 (this.buttons)) {
		}
	}

	/// <summary>
	/// Returns four slots, null where unused. The server-pending check comes first, so it overrides
	/// the building state.
	/// </summary>
	public override string[] getButtonList ()
	{
		if (HomeSceneController.instance.isSendingCommand2Server ()) {
			new BuildingSlowMessageTracking().tracking ();
			return new string[]{ ButtonMenu.BUTTON_BUILD_INFORMATION_NORAMAL, null, null, null };
		} else if (building.buildingState == BuildingState.UpgradingBuilding) {
			return new string[]{ ButtonMenu.BUTTON_CANCEL_NORMAL, ButtonMenu.BUTTON_BUILD_INSTANT_NORMAL, null, null };
		} else if (building.buildingState == BuildingState.Normal) {
			// The normal state adds the summon button in the third slot, next to information and
			// upgrade.
			return new string[]{ ButtonMenu.BUTTON_BUILD_INFORMATION_NORAMAL, ButtonMenu.BUTTON_BUILD_UPGRADE_NORAMAL, ButtonMenu.BUTTON_SUMMON_NORMAL, null };
		} else {
			return new string[]{ ButtonMenu.BUTTON_BUILD_INFORMATION_NORAMAL, null, null, null };
		}
	}

	public override string getText (string buttonType)
	{
        if (ButtonMenu.BUTTON_BUILD_INSTANT_NORMAL.Equals(buttonType))
        {
            // Cast to long first, then multiplied by 1000, keeping large remaining times from
            // overflowing int.
            diamond = GameUtils.exchangeMiliSecond2Diamond((long)building.remainTime * 1000);
            return diamond.ToString();
        }
        else
        {
			return base.getText (buttonType);
        }	
	}

	public override void onClickedOn (string buttonType)
	{
		if (ButtonMenu.BUTTON_SUMMON_NORMAL.Equals (buttonType)) {
			// Opens the rune summon dialog with this building's id and level; the final argument
			// is passed as 1.
			RuneSummonDialog.static_show (OverlayCanvasController.getIns().transform, building.id, building.level, 1);
		} else if (ButtonMenu.BUTTON_BUILD_INSTANT_NORMAL.Equals (buttonType)) {
            // Compares the player's diamonds with the price cached by getText. If the player is
            // short, the get-more-diamonds dialog opens.
            if (SmartFoxConnection.isEnoughDiamond(diamond))
            {
                BuildingBoostDialogAdapter adapter = new BuildingBoostDialogAdapter(building, diamond);
                InstantDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
            }
            else
            {
                GetMoreDiamondDialog.static_show(OverlayCanvasController.getIns().transform);
            }
		} else if (ButtonMenu.BUTTON_BUILD_UPGRADE_NORAMAL.Equals (buttonType)) {
			ColossusUpgradeDialogAdapter adapter = new ColossusUpgradeDialogAdapter (building);
			BuildingUpgradeDialog.static_Show (adapter, OverlayCanvasController.getIns().transform);
		} else if (ButtonMenu.BUTTON_BUILD_INFORMATION_NORAMAL.Equals (buttonType)) {
			ColossusInfoDialogAdapter adapter = new ColossusInfoDialogAdapter (building);
			BuildingInfo.static_Show (adapter, OverlayCanvasController.getIns().transform);
		} else if (ButtonMenu.BUTTON_CANCEL_NORMAL.Equals (buttonType)) {
			// Cancel picks its dialog by state: a rune summon gets the rune cancel dialog, and an
			// upgrade gets the building cancel dialog. Other states do nothing.
			if (building.buildingState == BuildingState.SummoningRune) {
				RuneCancelDialogAdapter adapter = new RuneCancelDialogAdapter (building);
				InstantDialog.static_Show (adapter, OverlayCanvasController.getIns().transform);
			} else if (building.buildingState == BuildingState.UpgradingBuilding) {
				BuildingCancelDialogAdapter adapter = new BuildingCancelDialogAdapter (building);
				InstantDialog.static_Show (adapter, OverlayCanvasController.getIns().transform);
			}
		}
        // Deselection runs after every click, including unmatched button types.
        HomeSceneController.instance.unSelectedGameObject();
	}
}
