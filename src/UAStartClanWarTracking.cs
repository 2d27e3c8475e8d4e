/*
 * Builds a StartClanWar event whose only parameter is the clan war id passed in.
 */
using Sfs2X.Entities.Data;
using UnityEngine.Analytics;

public class UAStartClanWarTracking : UABaseCustomTracking{
	public UAStartClanWarTracking(int clanwar_id){
		this.customEventName = "StartClanWar";
		eventData = new System.Collections.Generic.Dictionary<string, object>();
		eventData.Add("clanwar_id", clanwar_id);
	}
}
