/*
 * Ruins land that takes its name from its type and shows its level and any scroll reward.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class Ruins : Land {

	private void OnEnable()
	{
		// After a first setSFSOject, each re-enable reloads this land from RuntimeCenterData.lands
		// by id and refreshes its level.
		if (id > 0 && data != null) {
			data = RuntimeCenterData.lands.GetSFSObject (id.ToString ());
			level = data.GetInt (GameDefine.Land.L_LV_INT);
			showLevel ();
		}
	}

	public override void setSFSOject (ISFSObject o)
	{
		base.setSFSOject (o);
		name = LandManager.getLandName (type);
		showName ();

		level = o.GetInt(GameDefine.Land.L_LV_INT);
		showLevel ();

		if (o.ContainsKey ("reward")) {
			ISFSObject reward = o.GetSFSObject ("reward");
			scroll = reward.GetInt (ResourceType.scroll.ToString ());
			showScroll ();

			if(scroll == 0){
				go_Scroll.SetActive (false);
			}
		}

	}
}
