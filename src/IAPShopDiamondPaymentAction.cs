/*
 * Handles a real-money diamond purchase: it clears the pay item's waiting state on store failure
 * or on server confirmation, and on confirmation it also animates diamonds flying to the diamond
 * counter.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Sfs2X.Entities.Data;
using System;


/*This class will be used when user buy diamond in IAP */
public class IAPShopDiamondPaymentAction:BaseIAPPaymentAction
{

	public IPayItem payItem;
	public IAPShopDiamondPaymentAction(PaymentProduct _PaymentProduct, IPayItem payItem):base(_PaymentProduct)
	{
		this.payItem = payItem;
	}



	protected override void onServerHandlePurchaseOK(ISFSObject serverData)
	{
		if (payItem != null) {
			payItem.stopWating ();
			flyDiamond ();
		}
	}


	protected override void onThirdPartyPurchaseFail(PurchaseFailureReason reason)
	{
		if (payItem != null) {
			payItem.stopWating ();
		}
	}



	void flyDiamond(){

		int limit = 20;
		// Above 20, the count becomes a random 10 to 19 (the integer Range excludes its upper
		// bound) and is written into payItem.value itself; 20 or fewer keep one icon per diamond.
		if(payItem.value>limit) payItem.value = UnityEngine.Random.Range(10 , limit);
		for (int i = 0; i < payItem.value ; i++) {
			FlyableDiamond diamond = FlyableDiamond.newInstance();
			diamond.lastSiblingTransform = DiamondController.getIns().diamondPanel;
			diamond.setData (OverlayCanvasController.getIns().transform, payItem.transform.position, payItem.transform ,DiamondController.getIns().icon);
			diamond.fly ();
		}
	}
}
