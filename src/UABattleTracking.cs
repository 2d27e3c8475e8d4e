/*
 * Builds a Battle event carrying player level, battle type and stage.
 */
using Sfs2X.Entities.Data;
using System.Collections.Generic;
using UnityEngine.Analytics;

public class UABattleTracking : UABaseCustomTracking{
	public UABattleTracking(int battleType, int stage, int result=1989){
		this.customEventName = "Battle";
		eventData = new Dictionary<string, object>();
		eventData.Add("lv", SmartFoxConnection.playerLevel);
		eventData.Add("battle_type", battleType);
		eventData.Add("stage", stage);
		// 1989 is the default argument, so when no result is passed the result key is left out.
		if(result != 1989){
			eventData.Add("result", result);
		}
	}
}
