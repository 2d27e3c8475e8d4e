using TMPro;
using UnityEngine.EventSystems;

/// <summary>
/// Warship view: shows how many units are aboard; an unbuilt ship opens the build dialog of its
/// army, a built one the warship menu.
/// </summary>
public class Warship : Building {
	public TextMeshPro textUnitInfo;

	public void setUnitInfo (int totalUnit) {
		textUnitInfo.text = totalUnit.ToString ();
	}

	public override void OnPointerClick (PointerEventData eventData) {
		base.OnPointerClick (eventData);
		if (buildingV2.level <= 0 && buildingV2.buildingState == BuildingState.NORMAL) {
			if (controller.isSendingCommand2Server ()) {
				new BuildingSlowMessageTracking ().tracking ();
			} else {
				BuildingUpgradeDialog.static_Show (upgradeDialogAdapter (), OverlayCanvasController.getIns ().transform);
			}
		} else {
			controller.selectedGameObject = this;
			SelectedBuildingName.getIns ().show (this.gameObject, this.buildingV2);
			MenuSelectedBuilding.static_show (buildingV2.myTransform, new WarshipMenuAdapter (buildingV2), false);
		}
	}

	WarshipUpgradeDialogController upgradeDialogAdapter () {
		switch (id) {
		case 601: return new InfantryWarshipUpgradeDialogAdapter (buildingV2);
		case 602: return new SkirmisherWarshipUpgradeDialogAdapter (buildingV2);
		case 603: return new SupporterWarshipUpgradeDialogAdapter (buildingV2);
		default: return new CavalryWarshipUpgradeDialogAdapter (buildingV2);
		}
	}
}
