/*
 * Turns one army type's casualties not yet in the reinforcement queue into training time and then
 * diamonds.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class ReinforcementInstantCalculator{
	private ISFSObject casualties;
	private long totalTime;
	public ReinforcementInstantCalculator(ISFSObject casualties){
		// Builds a new object from the input's JSON, so clean's PutInt and RemoveElement edits
		// land on it and not on the passed object.
		this.casualties = SFSObject.NewFromJsonData(casualties.ToJson());
		clean();
	}

	private void clean(){
		ReinforcementController r = ReinforcementController.instance;

		string[] uIds = casualties.GetKeys();
		int count = 0;
		int uId = 0;
		for(int i=0; i < uIds.Length; ++i){
			
			uId = int.Parse(uIds[i]);
			count = casualties.GetInt(uIds[i]) - r.reinforceList.countUnitInQueue(uId);
			if(count > 0){
				casualties.PutInt(uIds[i], count);
				// For example, a train time of 30 with 4 units missing adds 30 * 4 * 1000 =
				// 120000.
				totalTime += UnitManager.instance.getTrainTimeByUnitType(uId) * count * 1000;
			}else{
				casualties.RemoveElement(uIds[i]);
			}
		}

	}

	public int getDiamonds(){
		return GameUtils.exchangeMiliSecond2Diamond(totalTime);
	}
}
