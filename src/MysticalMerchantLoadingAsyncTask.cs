/*
 * Loads the mystical merchant prefab when constructed and waits for updateMe calls to see it
 * loaded. The first call that sees it sets isFinished and instantiates the merchant once, next to
 * its anchor. It hands over both anchor points, starts it moving straight away and registers it
 * with HomeSceneController.
 */
using UnityEngine;

public class MysticalMerchantLoadingAsyncTask : BaseAsyncTask
{

	private PrefabDefine prefabDefine;
	private Transform shopAnchor;
	/// <summary>
	/// Second reference point handed to the merchant alongside its anchor transform.
	/// </summary>
	private Vector3 anchorLeft; 
	private MysticalMerchant shop;
	public MysticalMerchantLoadingAsyncTask(string id, Transform shopAnchor, Vector3 anchorLeft) : base(id)
	{
		this.shopAnchor = shopAnchor;
		this.anchorLeft = anchorLeft;
		var prefabName = "Prefabs/Buildings/MysticalMerchant/MysticalMerchant";
		this.prefabDefine = PrefabControllerV2.instance.loadPrefab(prefabName, true);
	}

	public override void updateMe()
	{
		if (this.prefabDefine.prefab != null && !isFinished)
		{
			isFinished = true;
			this.showMysticalMerchant();
		}
	}

	private void showMysticalMerchant()
	{
		var shopGO = GameObject.Instantiate(prefabDefine.prefab) as GameObject;
		new SetParentJob(shopGO.transform, shopAnchor.parent).exe();
		this.shop = shopGO.GetComponent<MysticalMerchant>();
		this.shop.anchor = shopAnchor;
		this.shop.anchorLeft = anchorLeft;
		// Unlike the ship tasks, the merchant starts moving with no reward check.
		this.shop.moveStart();
		HomeSceneController.instance.mysticalMerchant = this.shop;
	}


}
