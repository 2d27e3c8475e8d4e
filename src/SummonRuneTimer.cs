/*
 * Times a rune summon; on finish it asks the home scene controller, if one exists, to deploy the
 * rune for the stored building's id.
 */
using UnityEngine;

public class SummonRuneTimer : RisingTimer {
	
	public BuildingV2 building;

	public SummonRuneTimer (BuildingV2 building, long start, long end) : base (start, end) {
		this.building = building;
	}

	protected override void finished () {
		if (HomeSceneController.instance != null) {
			HomeSceneController.instance.clientDeployRune (building.id);
		}
	}
}
