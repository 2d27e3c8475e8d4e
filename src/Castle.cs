using UnityEngine.EventSystems;

/// <summary>
/// Castle (town hall) view; a tap opens the castle menu.
/// </summary>
public class Castle : Building {

	public override void OnPointerClick (PointerEventData eventData) {
		base.OnPointerClick (eventData);
		controller.selectedGameObject = this;
		SelectedBuildingName.getIns ().show (this.gameObject, this.buildingV2);
		MenuSelectedBuilding.static_show (buildingV2.myTransform, new CastleMenuAdapter (buildingV2), false);
	}
}
