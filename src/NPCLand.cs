/*
 * Fills an NPC land's name, level and optional reward from the server object, then shows them.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class NPCLand : Land {

	public override void setSFSOject (ISFSObject o)
	{
		base.setSFSOject (o);

		name = o.GetUtfString (GameDefine.Land.L_NAME_STRING);
		level = o.GetInt(GameDefine.Land.L_LV_INT);

		if (o.ContainsKey ("reward")) {
			ISFSObject reward = o.GetSFSObject ("reward");
			ticket = reward.GetInt (ResourceType.ticket.ToString ());
			showTicket ();

			scroll = reward.GetInt (ResourceType.scroll.ToString ());
			showScroll ();

			// The balloon appears only when the reward holds a ticket or a scroll, and it stays
			// hidden when there is no reward key.
			if(ticket == 0 && scroll == 0){
				go_Balloon.SetActive (false);
			}else{
				go_Balloon.SetActive (true);
			}

		} else {
			go_Balloon.SetActive (false);
		}

		showName ();
		showLevel ();
	}
}
