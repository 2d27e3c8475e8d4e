/*
 * Builds a BattleCount custom tracking event holding the battle count under count and the user
 * level under lv.
 */
using System.Collections.Generic;

public class UAUserBattleCountTracking :UABaseCustomTracking{
	public UAUserBattleCountTracking(int userLevel, int battleCount){
		this.customEventName = "BattleCount";
		this.eventData = new Dictionary<string, object>();
		this.eventData.Add("count", battleCount);
		this.eventData.Add("lv", userLevel);
	}
}
