/*
 * Times a unit upgrade; on finish it sends the unit type that QueueManager holds at that moment to
 * the home scene controller, if one exists.
 */
using UnityEngine;

public class UnitTimer : RisingTimer {

	public AcademyV2 academy;
	
	public UnitTimer (AcademyV2 building, long start, long end) : base (start, end) {
		this.academy = building;
	}

	protected override void finished () {
		if (HomeSceneController.instance != null) {
			HomeSceneController.instance.clientFinishUpgradeUnit (QueueManager.unitType);
		}
	}
}
