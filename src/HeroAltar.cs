/*
 * A tap on the altar clears the current selection, then shows its name label and altar menu, with
 * no upgrade-dialog branch.
 */
using UnityEngine.EventSystems;
using UnityEngine;
public class HeroAltar : Building {

	public override void OnPointerClick (PointerEventData eventData)
	{
		base.OnPointerClick (eventData);
		controller.unSelectedGameObject();
		SelectedBuildingName.getIns ().show (this.gameObject, buildingV2);
		MenuSelectedBuilding.static_show (buildingV2.myTransform, new HeroAltarMenuAdapter(buildingV2), false);
	}
}
