/*
 * Builds an Open_Push_Notification event that keeps only the type entry from the push data.
 */
using Sfs2X.Entities.Data;
using System.Collections.Generic;
using UnityEngine.Analytics;


public class UAOpenGameFromPushTracking : UABaseCustomTracking{
	public UAOpenGameFromPushTracking(Dictionary<string, object> additionalData){
		this.customEventName = "Open_Push_Notification";
		if(additionalData != null && additionalData.Count > 0){
			object o;
			// With null or empty data, or no type key, eventData stays null and track sends the
			// name alone.
			if(additionalData.TryGetValue("type", out o)){
				this.eventData = new Dictionary<string, object>();
				this.eventData.Add("type", o);
			}
		}else{
			//NO DATA
		}
	}
}
