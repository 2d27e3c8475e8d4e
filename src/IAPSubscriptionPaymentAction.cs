/*
 * Handles a real-money subscription by clearing the pay item's waiting state when the server
 * confirms or the store reports failure; a store success alone changes nothing, so the item keeps
 * waiting until the server replies.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Sfs2X.Entities.Data;


/*This class will be used when user buy subscription in IAP */
public class IAPSubscriptionPaymentAction:BaseIAPPaymentAction
{
	public SubscriptionPayItem supscriptionPayItem;
	public IAPSubscriptionPaymentAction(PaymentProduct _PaymentProduct, SubscriptionPayItem supscriptionPayItem):base(_PaymentProduct)
	{
		
		this.supscriptionPayItem = supscriptionPayItem;
	}

	protected override void onServerHandlePurchaseOK(ISFSObject serverData)
	{
		if (supscriptionPayItem != null) {
			supscriptionPayItem.stopWating ();
		}
	}


	protected override void onThirdPartyPurchaseFail(PurchaseFailureReason reason)
	{
		if (supscriptionPayItem != null) {
			supscriptionPayItem.stopWating ();
		}
	}




	protected override void onThirdPartyPurchaseOK(){

	}
}
