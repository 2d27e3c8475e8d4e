/*
 * Shapes the forge's context menu, which includes an anvil button for forge work. A building being
 * upgraded keeps the anvil unless it is at level 0. getText caches the instant-finish price in
 * diamonds for onClickedOn to reuse. Instant finish and cancel choose between hero-item and
 * building dialogs from the building's state. Every click deselects the building afterwards.
 */
using UnityEngine;

public class ForgeMenuAdapter : BaseMenuAdapter
{
	BuildingV2 building;
    private int diamond;
    private long currentTime;

	public ForgeMenuAdapter (BuildingV2 building)
	{
		this.building = building;
	}

	/// <summary>
	/// Returns four slots, null for unused ones. The pending-command check runs first, then the
	/// normal state, then upgrading.
	/// </summary>
	public override string[] getButtonList ()
	{
		if (HomeSceneController.instance.isSendingCommand2Server ()) {
			new BuildingSlowMessageTracking().tracking ();
			return new string[]{ ButtonMenu.BUTTON_BUILD_INFORMATION_NORAMAL, null, null, null };
        } else if (building.buildingState == BuildingState.Normal) {
            // Normal state offers information, upgrade and the anvil button.
            return new string[] { ButtonMenu.BUTTON_BUILD_INFORMATION_NORAMAL, ButtonMenu.BUTTON_BUILD_UPGRADE_NORAMAL, ButtonMenu.BUTTON_ANVIL_CIRCLE_NORAMAL, null };
        } else if (building.buildingState == BuildingState.UpgradingBuilding) {
            // During an upgrade, a forge above level 0 still offers the anvil between cancel and
            // instant finish. At level 0 only cancel and instant finish appear.
            if (building.level > 0)
            {
                return new string[] { ButtonMenu.BUTTON_CANCEL_NORMAL, ButtonMenu.BUTTON_ANVIL_CIRCLE_NORAMAL, ButtonMenu.BUTTON_BUILD_INSTANT_NORMAL, null };
            }
            else
            {
				return new string[]{ ButtonMenu.BUTTON_CANCEL_NORMAL, ButtonMenu.BUTTON_BUILD_INSTANT_NORMAL, null, null };
            }
        } else {
			return new string[]{ ButtonMenu.BUTTON_BUILD_INFORMATION_NORAMAL, null, null, null };
		}
	}

    /// <summary>
    /// Adds nothing to the base behaviour; it only returns the base result.
    /// </summary>
    public override int getShowType()
    {
        return base.getShowType();
    }	

	public override string getText (string buttonType)
	{
        if (ButtonMenu.BUTTON_BUILD_INSTANT_NORMAL.Equals(buttonType))
        {
            // remainTime is widened to long before multiplying, so the millisecond value cannot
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
		if (ButtonMenu.BUTTON_ANVIL_CIRCLE_NORAMAL.Equals (buttonType)) {
			ShowDialogController.showForgeEquipmentDialog (building);
		} else if (ButtonMenu.BUTTON_BUILD_INSTANT_NORMAL.Equals (buttonType)) {			
			// The dialog follows the state: an item upgrade gets the hero-item boost dialog, and a
			// building upgrade gets the building boost dialog. Both receive the cached price.
			// Other states open nothing.
			if(building.buildingState == BuildingState.UpgradingHero){
                HeroItemBoostDialogAdapter adapter = new HeroItemBoostDialogAdapter(building, diamond);
                InstantDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
            }else if(building.buildingState == BuildingState.UpgradingBuilding){
                BuildingBoostDialogAdapter adapter = new BuildingBoostDialogAdapter(building, diamond);
                InstantDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
            }			
		} else if (ButtonMenu.BUTTON_BUILD_UPGRADE_NORAMAL.Equals (buttonType)) {
			ForgeUpgradeDialogAdapter adapter = new ForgeUpgradeDialogAdapter (building);
			BuildingUpgradeDialog.static_Show (adapter, OverlayCanvasController.getIns().transform);
		} else if (ButtonMenu.BUTTON_BUILD_INFORMATION_NORAMAL.Equals (buttonType)) {
			ForgeInfoDialogAdapter adapter = new ForgeInfoDialogAdapter (building);
			// The information button opens a forge-specific info view rather than BuildingInfo.
			ForgeInfo.static_Show (adapter, OverlayCanvasController.getIns().transform);
		} 
		else if (ButtonMenu.BUTTON_CANCEL_NORMAL.Equals (buttonType)) {
			if(building.buildingState == BuildingState.UpgradingHero){
				// The as cast yields null if the building is not a ForgeV2, and that null is what
				// the dialog adapter then receives.
				HeroItemCancelDialogAdapter adapter = new HeroItemCancelDialogAdapter (building as ForgeV2);
				InstantDialog.static_Show (adapter, OverlayCanvasController.getIns().transform);
			}else if(building.buildingState == BuildingState.UpgradingBuilding){
				BuildingCancelDialogAdapter adapter = new BuildingCancelDialogAdapter (building);
				InstantDialog.static_Show (adapter, OverlayCanvasController.getIns().transform);
			}			
		}
        // Deselection follows every click.
        HomeSceneController.instance.unSelectedGameObject();
	}

}
