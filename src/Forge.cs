/*
 * Forge behaviour picks its animation from the upgrade state and routes taps to one of three
 * places, depending on level and state: the upgrade dialog, the hero-upgrade menu or the regular
 * forge menu.
 */
using UnityEngine.EventSystems;
using UnityEngine;
public class Forge : Building {
	public Transform BalloonUpgradableHero;

	/// <summary>
	/// The balloon is only toggled once the forge has a level above zero; at level zero the call
	/// does nothing.
	/// </summary>
	public void showBalloonUpgradableHero(bool enable){
		if (level > 0) {
				BalloonUpgradableHero.gameObject.SetActive(enable);
		}
	}
	//In idle state, we must check buildingstate
	//to play appropriate animation
	public override void setIdle(){
		if (buildingV2.buildingState == BuildingState.UpgradingHero ||
		    buildingV2.buildingState == BuildingState.UpgradingBuilding) {
			playAnim ("Upgrading");
		} else {
			playAnim ("Idle");
		}
	}
	/// <summary>
	/// Selecting also uses an upgrade-aware animation, and deselecting falls back to setIdle so the
	/// upgrading animation resumes.
	/// </summary>
	public override void setSelected(bool val){
		if (val) {
			
			if (buildingV2.buildingState == BuildingState.UpgradingHero ||
				buildingV2.buildingState == BuildingState.UpgradingBuilding) {
				playAnim ("UpgradingNSelecting");
			} else {
				playAnim ("Selecting");
			}
		} else {
			setIdle ();
		}
	}
	public override void OnPointerClick(PointerEventData eventData)
	{
		base.OnPointerClick (eventData);
		if (level <= 0 && buildingV2.buildingState == BuildingState.NORMAL) {
			if (controller.isSendingCommand2Server()) {
				new BuildingSlowMessageTracking ().tracking ();
			} else {
				BuildingUpgradeDialog.static_Show (new ForgeUpgradeDialogAdapter (buildingV2), OverlayCanvasController.getIns().transform);
			}

		} else if (buildingV2.buildingState == BuildingState.UpgradingHero) {
			controller.selectedGameObject = this;
			SelectedBuildingName.getIns ().show (this.gameObject, this.buildingV2);
			MenuSelectedBuilding.static_show (buildingV2.myTransform, new HeroItemMenuAdapter(buildingV2), false);
		} else {
			controller.selectedGameObject = this;
			SelectedBuildingName.getIns ().show (this.gameObject, this.buildingV2);
			MenuSelectedBuilding.static_show (buildingV2.myTransform, new ForgeMenuAdapter(buildingV2), false);
		}
	}
}
