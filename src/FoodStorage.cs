/*
 * Handles a tap on a food storage: an unbuilt, idle site opens the upgrade dialog unless a server
 * command is still pending; otherwise the building is selected and its name label and menu are
 * shown.
 */
using UnityEngine.EventSystems;
using UnityEngine;

public class FoodStorage : Building {
	public override void OnPointerClick (PointerEventData eventData)
	{
		base.OnPointerClick (eventData);
		// Level zero or below in NORMAL state is treated as the unbuilt site.
		if (buildingV2.level <= 0 && buildingV2.buildingState == BuildingState.NORMAL) {
			if (controller.isSendingCommand2Server()) {
				new BuildingSlowMessageTracking ().tracking ();
			} else {
				BuildingUpgradeDialog.static_Show (new FoodStorageUpgradeDialogAdapter (buildingV2), OverlayCanvasController.getIns().transform);
			}
		} else {
			controller.selectedGameObject = this;
			SelectedBuildingName.getIns ().show (this.gameObject, this.buildingV2);
			MenuSelectedBuilding.static_show (buildingV2.myTransform, new FoodStorageMenuAdapter(buildingV2), false);
		}
	}

}
