using UnityEngine.EventSystems;

/// <summary>
/// Gate (wall) view; a tap opens the gate menu, from which the wall is upgraded or changed.
/// </summary>
public class Gate : Building {

	public override void OnPointerClick (PointerEventData eventData) {
		base.OnPointerClick (eventData);
		controller.selectedGameObject = this;
		SelectedBuildingName.getIns ().show (this.gameObject, this.buildingV2);
		MenuSelectedBuilding.static_show (buildingV2.myTransform, new GateMenuAdapter (buildingV2), false);
	}
}
