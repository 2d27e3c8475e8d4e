/*
 * Builds the context menu for the academy building. getButtonList picks four button slots from the
 * building's state. getText labels the instant-finish button with a diamond price and caches that
 * price in a field. onClickedOn opens the dialog for the pressed button and reuses the cached
 * price, so the instant label must have been drawn before its click. Every click ends by
 * deselecting the building in the home scene.
 */
using UnityEngine;

public class AcademyMenuAdapter : BaseMenuAdapter
{
    BuildingV2 building;
    /// <summary>
    /// Diamond price last computed by getText for the instant button. onClickedOn reads this value
    /// instead of recomputing it, and it stays 0 until getText has run.
    /// </summary>
    private int diamond;

	public AcademyMenuAdapter (BuildingV2 building)
	{
		this.building = building;
	}

	/// <summary>
	/// Always returns four entries, with unused slots set to null. Branches are tested in order, so
	/// a command pending on the server overrides whatever state the building is in.
	/// </summary>
	public override string[] getButtonList ()
	{
		// While a command awaits the server, only the information button is offered, and the wait
		// is reported through BuildingSlowMessageTracking.
		if (HomeSceneController.instance.isSendingCommand2Server ()) {
			new BuildingSlowMessageTracking().tracking ();
			return new string[]{ ButtonMenu.BUTTON_BUILD_INFORMATION_NORAMAL, null, null, null };
		} else if (building.buildingState == BuildingState.UpgradingBuilding) {
			// An academy upgrading from a level above 0 keeps research available. At level 0 only
			// cancel and instant finish are shown.
			if (building.level > 0) {
				return new string[]{ ButtonMenu.BUTTON_CANCEL_NORMAL, ButtonMenu.BUTTON_RESEARCH_NORMAL, ButtonMenu.BUTTON_BUILD_INSTANT_NORMAL, null };
			} else {
				return new string[]{ ButtonMenu.BUTTON_CANCEL_NORMAL, ButtonMenu.BUTTON_BUILD_INSTANT_NORMAL, null, null };
			}
		} else if (building.buildingState == BuildingState.Normal) {
			return new string[]{ ButtonMenu.BUTTON_BUILD_INFORMATION_NORAMAL, ButtonMenu.BUTTON_BUILD_UPGRADE_NORAMAL, ButtonMenu.BUTTON_RESEARCH_NORMAL, null };
		} else {
			// Any state not matched above falls back to the information button alone.
			return new string[]{ ButtonMenu.BUTTON_BUILD_INFORMATION_NORAMAL, null, null, null };
		}
	}

	public override string getText (string buttonType)
	{
		if (ButtonMenu.BUTTON_BUILD_INSTANT_NORMAL.Equals (buttonType)) {
            // remainTime is cast to long before the multiplication, so the product cannot overflow
            // int. For example, 3,000,000 becomes 3,000,000,000, which is beyond int's maximum of
            // 2,147,483,647.
            diamond = GameUtils.exchangeMiliSecond2Diamond((long) building.remainTime*1000);
            return diamond.ToString();
		} else {
			return base.getText (buttonType);
		}
	}

	public override void onClickedOn (string buttonType)
	{
		if (ButtonMenu.BUTTON_RESEARCH_NORMAL.Equals (buttonType)) {
			ShowDialogController.showAcademyResearchDialog (building);
		} else if (ButtonMenu.BUTTON_BUILD_INSTANT_NORMAL.Equals (buttonType)) {			
			// Instant finish acts only while the building upgrades; in other states the click only
			// deselects.
			if (building.buildingState == BuildingState.UpgradingBuilding) {
                // The cached price is compared with the player's diamonds. If the player is short,
                // the get-more-diamonds dialog opens instead of the boost dialog.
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
			AcademyUpgradeDialogAdapter adapter = new AcademyUpgradeDialogAdapter (building);
			BuildingUpgradeDialog.static_Show (adapter, OverlayCanvasController.getIns().transform);
		} else if (ButtonMenu.BUTTON_BUILD_INFORMATION_NORAMAL.Equals (buttonType)) {
			AcademyInfoDialogAdapter adapter = new AcademyInfoDialogAdapter (building);
			BuildingInfo.static_Show (adapter, OverlayCanvasController.getIns().transform);
		}  else if (ButtonMenu.BUTTON_CANCEL_NORMAL.Equals (buttonType)) {
			if (building.buildingState == BuildingState.UpgradingBuilding) {
				BuildingCancelDialogAdapter adapter = new BuildingCancelDialogAdapter (building);
				InstantDialog.static_Show (adapter, OverlayCanvasController.getIns().transform);
			}
		}
        // Runs after every branch, including unrecognised button types, so the building is
        // deselected whatever was pressed.
        HomeSceneController.instance.unSelectedGameObject();
	}

}
