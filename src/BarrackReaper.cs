/*
 * Handles taps on the reaper garrison: an unbuilt, idle one opens its build dialog, and any other
 * is selected and shows its menu.
 */
using UnityEngine;

public class BarrackReaper : Building
{
	public override void OnPointerClick (UnityEngine.EventSystems.PointerEventData eventData)
	{
		base.OnPointerClick (eventData);

		if (buildingV2.level <= 0 && buildingV2.buildingState == BuildingState.Idle) {
			if (controller.isSendingCommand2Server ()) {
				new BuildingSlowMessageTracking().tracking();
			} else {
				ReaperGarrisonUpgradeDialogAdapter adapter = new ReaperGarrisonUpgradeDialogAdapter(buildingV2);
				BuildingUpgradeDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
			}
		} else {
			// Selection is set only after the base click has cleared the previous one.
			controller.selectedGameObject = this;
			SelectedBuildingName.getIns ().show (this.gameObject, buildingV2);

			ReaperGarrisonMenuAdapter adapter = new ReaperGarrisonMenuAdapter (buildingV2);
			MenuSelectedBuilding.static_show (buildingV2.myTransform, adapter, false);
		}
	}
}
