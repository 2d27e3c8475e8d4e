/*
 * Handles the academy building's animations, balloon marker and taps, all driven by the upgrade
 * state in buildingV2. A tap opens either the build dialog or a selection menu chosen by the task
 * currently running.
 */
using UnityEngine;

public class Academy : Building
{
	public Transform BalloonUpgradableUnit;

	/// <summary>
	/// Only acts when the building's own level field is above zero; at level 0 the call does
	/// nothing and the balloon is left as it was.
	/// </summary>
	public void showBalloonUpgradableUnit(bool enable)
	{
		if (level > 0) {
			BalloonUpgradableUnit.gameObject.SetActive(enable);
		}
	}

	/// <summary>
	/// Any of the three upgrading states keeps "Upgrading" playing, where the base version checks
	/// only building upgrades.
	/// </summary>
	public override void setIdle()
	{
		if (buildingV2.buildingState == BuildingState.UpgradingUnit ||
		    buildingV2.buildingState == BuildingState.UpgradingSpell ||
		    buildingV2.buildingState == BuildingState.UpgradingBuilding) {
			playAnim ("Upgrading");
		} else {
			playAnim("Idle");
		}
	}

	public override void setSelected(bool val)
	{
		if (val) {
			if (buildingV2.buildingState == BuildingState.UpgradingUnit ||
			    buildingV2.buildingState == BuildingState.UpgradingSpell ||
			    buildingV2.buildingState == BuildingState.UpgradingBuilding) {
				playAnim ("UpgradingNSelecting");
			} else {
				playAnim ("Selecting");
			}
		} else {
			setIdle ();
		}
	}

	/// <summary>
	/// The base call plays the tap sound, runs setSelected(true), clears the previous selection and
	/// invokes onClick before this selects itself.
	/// </summary>
	public override void OnPointerClick (UnityEngine.EventSystems.PointerEventData eventData)
	{
		base.OnPointerClick (eventData);

		// An unbuilt, idle academy opens the build dialog, but while a command is still being sent
		// to the server, only slow-message tracking runs.
		if (buildingV2.level <= 0 && buildingV2.buildingState == BuildingState.Idle) {
			if (controller.isSendingCommand2Server ()) {
				new BuildingSlowMessageTracking ().tracking ();
			} else {
				AcademyUpgradeDialogAdapter adapter = new AcademyUpgradeDialogAdapter (buildingV2);
				BuildingUpgradeDialog.static_Show (adapter, OverlayCanvasController.getIns ().transform);
			}
		} else {
			controller.selectedGameObject = this;
			SelectedBuildingName.getIns ().show (this.gameObject, buildingV2);

			// Unit or spell upgrades get their own menus; every other state, building upgrades
			// included, gets the general academy menu.
			if (buildingV2.buildingState == BuildingState.UpgradingUnit) {
				// Neu building nay dang nang cap unit
				BaseMenuAdapter adapter = new UnitMenuAdapter (buildingV2);
				MenuSelectedBuilding.static_show (buildingV2.myTransform, adapter, false);
			} else if (buildingV2.buildingState == BuildingState.UpgradingSpell) {
				// Neu building dang nang cap spell
				BaseMenuAdapter adapter = new SpellMenuAdapter (buildingV2);
				MenuSelectedBuilding.static_show (buildingV2.myTransform, adapter, false);
			} else {
				AcademyMenuAdapter adapter = new AcademyMenuAdapter (buildingV2);
				MenuSelectedBuilding.static_show (buildingV2.myTransform, adapter, false);
			}
		}
	}
}
