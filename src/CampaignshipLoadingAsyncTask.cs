/*
 * Starts an async load of the campaign ship prefab when constructed, then waits for updateMe calls
 * to find it loaded. The first call that sees the prefab sets isFinished before building, so the
 * ship is instantiated only once. It then hooks the ship to its anchor and starts it moving only
 * when a campaign reward is pending.
 */
using UnityEngine;

public class CampaignshipLoadingAsyncTask : BaseAsyncTask
{

	private PrefabDefine prefabDefine;
	private Transform campaignshipAnchor;
	private CampaignShip campaignship;
	public CampaignshipLoadingAsyncTask(string id, Transform campaignshipAnchor) : base(id)
	{
		this.campaignshipAnchor = campaignshipAnchor;
		var prefabName = "Prefabs/Buildings/CampaignShip/CampaignShip";
		this.prefabDefine = PrefabControllerV2.instance.loadPrefab(prefabName, true);
	}

	public override void updateMe()
	{
		if (this.prefabDefine.prefab != null && !isFinished)
		{
			isFinished = true;
			this.showCampaignship();
		}
	}

	private void showCampaignship()
	{
		var campaignshipGO = GameObject.Instantiate(prefabDefine.prefab) as GameObject;
		// The ship is parented to the anchor's parent, which makes it a sibling of the anchor; the
		// anchor itself is handed to the ship below.
		new SetParentJob(campaignshipGO.transform, campaignshipAnchor.parent).exe();
		this.campaignship = campaignshipGO.GetComponent<CampaignShip>();
		this.campaignship.anchor = campaignshipAnchor;
		 
		Sfs2X.Entities.Data.ISFSObject reward = UserController.getUserHaveCampaignReward(SmartFoxConnection.getMe());
		// A null reward or one with no keys leaves the ship idle at creation.
		if (reward != null && reward.GetKeys().Length > 0) {
			this.campaignship.moveStart();
		}
		HomeSceneController.instance.campaignShip = this.campaignship;
	}
}
