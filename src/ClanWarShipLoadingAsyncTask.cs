/*
 * Starts loading the clan war ship prefab when constructed and waits for updateMe calls to see it
 * loaded. The first call that sees it sets isFinished and instantiates the ship once, beside its
 * anchor. The ship starts moving only if a clan war reward is pending, and the home scene
 * controller keeps a reference to it.
 */
using UnityEngine;

public class ClanWarShipLoadingAsyncTask : BaseAsyncTask
{

	private PrefabDefine prefabDefine;
	private Transform clanwarshipAnchor;
    private ClanwarShip clanwarship;
    public ClanWarShipLoadingAsyncTask(string id, Transform clanwarshipAnchor) : base(id)
	{
		this.clanwarshipAnchor = clanwarshipAnchor;
		var prefabName = "Prefabs/Buildings/ClanWarShip/ClanWarShip";
		this.prefabDefine = PrefabControllerV2.instance.loadPrefab(prefabName, true);
	}

	public override void updateMe()
	{
		if (this.prefabDefine.prefab != null && !isFinished)
		{
			isFinished = true;
			this.showClanWarship();
		}
	}

	private void showClanWarship()
	{
		var clanwarshipGO = GameObject.Instantiate(prefabDefine.prefab) as GameObject;
		// Parenting to the anchor's parent keeps the ship a sibling of the anchor, which the ship
		// receives as its anchor field.
		new SetParentJob(clanwarshipGO.transform, clanwarshipAnchor.parent).exe();
		this.clanwarship = clanwarshipGO.GetComponent<ClanwarShip>();
		this.clanwarship.anchor = clanwarshipAnchor;
		 
		Sfs2X.Entities.Data.ISFSObject reward = UserController.getUserHaveClanWarReward(SmartFoxConnection.getMe());
		// A null reward or one with no keys leaves the ship where it spawns.
		if (reward != null && reward.GetKeys().Length > 0) {
			this.clanwarship.moveStart();
		}
		HomeSceneController.instance.clanwarShip = this.clanwarship;
	}


}
