/*
 * Routes a tap on the academy building to one of four interfaces. The choice depends on the
 * building level and on the state of the user's builder, as reported by the server connection.
 * Start hooks the click event of the Academy component, so that component must sit on the same
 * object.
 */
using UnityEngine;
using UnityEngine.Events;

[DisallowMultipleComponent]
public class AcademyHomeBehaviour : BaseBuildingHomeBehaviour {

	Academy academy;

	protected override void Start () {
		base.Start ();
		academy = GetComponent<Academy> ();
		academy.onClick.AddListener (onClick);
	}

	/// <summary>
	/// A level of 0 or below means the academy is not built yet, so the upgrade dialog opens.
	/// Otherwise a busy unit builder is checked before a busy spell builder, and the academy menu
	/// appears only when both are free.
	/// </summary>
	void onClick() {
		if (sfsBuilding.buildingLevel <= 0) {
			AcademyUpgradeDialogAdapter dialogAdapter = new AcademyUpgradeDialogAdapter ();
			BuildingUpgradeDialog.static_Show (dialogAdapter, OverlayCanvasController.getIns().transform);
		} else {
			if (!SmartFoxConnection.getIns().userBuilder.isUnitBuilderAvailable) {
				BaseMenuAdapter unitMenuAdapter = new UnitMenuAdapter ();
				unitMenuAdapter.onFloatingMenuEvent.AddListener (onFloatingBuildingMenuEvent);
				MenuSelectedBuilding.instance.show (academy.MenuAnchor, MainCamera.cam, unitMenuAdapter);
			} else if (!SmartFoxConnection.getIns().userBuilder.isSpellBuilderAvailable) {
				BaseMenuAdapter menuAdapter = new SpellMenuAdapter();
				menuAdapter.onFloatingMenuEvent.AddListener (onFloatingBuildingMenuEvent);
				MenuSelectedBuilding.instance.show (academy.MenuAnchor, MainCamera.cam, menuAdapter);
			} else {
				BaseMenuAdapter menuAdapter = new AcademyMenuAdapter(academy.buildingV2);
				menuAdapter.onFloatingMenuEvent.AddListener (onFloatingBuildingMenuEvent);
				MenuSelectedBuilding.instance.show (academy.MenuAnchor, MainCamera.cam, menuAdapter);
			}
		}
	}
}
