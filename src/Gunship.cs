using UnityEngine.EventSystems;

/// <summary>
/// Gunship view; an unbuilt gunship opens its build dialog, a built one its menu.
/// </summary>
public class Gunship : Building {

	public override void OnPointerClick (PointerEventData eventData) {
		base.OnPointerClick (eventData);
		if (buildingV2.level <= 0 && buildingV2.buildingState == BuildingState.NORMAL) {
			if (controller.isSendingCommand2Server ()) {
				new BuildingSlowMessageTracking ().tracking ();
			} else {
				BuildingUpgradeDialog.static_Show (new GunShipUpgradeDialogAdapter (buildingV2), OverlayCanvasController.getIns ().transform);
			}
		} else {
			controller.selectedGameObject = this;
			SelectedBuildingName.getIns ().show (this.gameObject, this.buildingV2);
			MenuSelectedBuilding.static_show (buildingV2.myTransform, new GunshipMenuAdapter (buildingV2), false);
		}
	}
}
