using UnityEngine.EventSystems;

/// <summary>
/// Tower view; a tap opens the tower menu, from which the tower is upgraded or changed.
/// </summary>
public class Tower : Building {

	public override void OnPointerClick (PointerEventData eventData) {
		base.OnPointerClick (eventData);
		controller.selectedGameObject = this;
		SelectedBuildingName.getIns ().show (this.gameObject, this.buildingV2);
		MenuSelectedBuilding.static_show (buildingV2.myTransform, new TowerMenuAdapter (buildingV2), false);
	}
}
