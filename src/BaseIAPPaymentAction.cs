/*
 * Sends a completed store purchase to the game server: the stored receipt and product id go out as
 * the pay_google command, and every other hook is left empty.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.Purchasing;

public class BaseIAPPaymentAction : BasePaymentAction {
	public BaseIAPPaymentAction(PaymentProduct _paymentProduct) : base(_paymentProduct) {

	}

	protected override void onThirdPartyPurchaseOK()
	{
	}

	protected override void onThirdPartyPurchaseFail(PurchaseFailureReason reason)
	{
	}

	protected override void addCustomDataToMessageObject(ISFSObject message)
	{
	}

	protected override void sendPurchaseMessageToServer()
	{
		ISFSObject message = SFSObject.NewInstance ();
		message.PutUtfString("receipt", receipt);
		message.PutUtfString ("id", itemId);
		// Extra fields are added before the send, which is skipped when there is no connection.
		addCustomDataToMessageObject (message);
		if (SmartFoxConnection.getConnection () != null) {
			SmartFoxConnection.send ("pay_google", message);
		}
	}

	protected override void onServerHandlePurchaseOK(ISFSObject serverData) {
	}
}
