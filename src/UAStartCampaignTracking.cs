/*
 * Builds a StartCampaign event carrying the campaign id and member count passed to the
 * constructor.
 */
using Sfs2X.Entities.Data;
using System.Collections.Generic;
using UnityEngine.Analytics;

public class UAStartCampaignTracking : UABaseCustomTracking{
	public UAStartCampaignTracking(int campaignId, int members){
		this.customEventName = "StartCampaign";
		eventData = new Dictionary<string, object>();
		eventData.Add("campaign_id", campaignId);
		eventData.Add("members", members);
	}
}
