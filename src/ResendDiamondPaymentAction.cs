using UnityEngine;
using UnityEngine.Purchasing;
using Sfs2X.Entities.Data;

/*This class will be used when a diamond purchase in IAP is resent */

public class ResendDiamondPaymentAction:BaseIAPPaymentAction
{
	public DiamondPayItem diamondPayItem;
	public ResendDiamondPaymentAction(PaymentProduct p):base(p)
	{
	}

	protected override void onServerHandlePurchaseOK(ISFSObject serverData)
	{
		if (diamondPayItem != null) {
			diamondPayItem.stopWating ();
		}
	}


	protected override void onThirdPartyPurchaseFail(PurchaseFailureReason reason)
	{
		if (diamondPayItem != null) {
			diamondPayItem.stopWating ();
		}
	}
}
