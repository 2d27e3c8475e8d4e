/*
 * Builds a Login event whose single parameter, type, holds the login type passed in.
 */
using Sfs2X.Entities.Data;
using UnityEngine.Analytics;

using System.Collections.Generic;

public class UALoginTracking : UABaseCustomTracking{
	public UALoginTracking(string loginType){
		this.customEventName = "Login";
		eventData = new Dictionary<string, object>();
		eventData.Add("type", loginType);
	}
}
