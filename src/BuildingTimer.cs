/*
 * Times a building upgrade. Construction schedules a push notification naming the building and its
 * next level, and on finish the timer tells the home scene controller, when one exists, to
 * complete the upgrade for that building id.
 */
using UnityEngine;

public class BuildingTimer : RisingTimer {

	public BuildingV2 building;
	
	public BuildingTimer (BuildingV2 building, long start, long end) : base (start, end) {
		this.building = building;
        OneSignalNotifyUpgradeBuildingFinished pushNotify = new OneSignalNotifyUpgradeBuildingFinished(BuildingManager.getBuildingName(building.id, building.type), building.level + 1, building.buildTime);
        pushNotify.doPush();
    }

	protected override void finished () {
		if (HomeSceneController.instance != null) {
			HomeSceneController.instance.clientFinishUpgradeBuilding (building.id);
		}
	}
}
