/*
 * Base class for one purchase attempt of a single PaymentProduct. pay hands the object to
 * LanvonoPaymentController, and results come back through thirdPartyPurchaseOK,
 * thirdPartyPurchaseFail and serverHandlePurchaseOK, each carrying an item id. Each of these runs
 * its subclass hook only when that id equals paymentProduct.id. A mismatch is only logged, so a
 * result for another purchase changes nothing here.
 */
using Sfs2X.Entities.Data;
using System;
using UnityEngine;
using UnityEngine.Purchasing;

public abstract class BasePaymentAction {

	public BasePaymentAction(PaymentProduct _paymentProduct) {
		this.paymentProduct = _paymentProduct;
	}

	public PaymentProduct paymentProduct {get; private set;}

	public string itemId {
		get {
			return paymentProduct.id;
		}
	}

	public string receipt { get; private set; }

	public void pay() {
		LanvonoPaymentController.getIns ().pay (this);
	}

	public void thirdPartyPurchaseOK(string itemId, string receipt) {
		if (this.itemId.Equals (itemId)) {
			// The receipt is stored before the hook and the send because subclass sends read it;
			// until then it stays null.
			this.receipt = receipt;
			onThirdPartyPurchaseOK ();
			sendPurchaseMessageToServer ();
		} else {
			Debug.LogErrorFormat ("error - {0} vs {1}", this.itemId, itemId);
		}

	}

	public void thirdPartyPurchaseFail(PurchaseFailureReason reason, string itemId){
		if (this.itemId.Equals (itemId)) {
			onThirdPartyPurchaseFail (reason);
		} else {
			Debug.LogErrorFormat ("error - {0} vs {1}", this.itemId, itemId);
		}
	}

	protected abstract void onThirdPartyPurchaseOK ();

	protected abstract void onThirdPartyPurchaseFail(PurchaseFailureReason reason);

	/// <summary>
	/// Subclasses that talk to the server override this, and the base version only logs.
	/// </summary>
	protected virtual void sendPurchaseMessageToServer() {
		Debug.LogErrorFormat ("Please implement sendPurchaseMessageToServer");
	}

	protected abstract void addCustomDataToMessageObject(ISFSObject message);

	public void serverHandlePurchaseOK(string itemId, ISFSObject serverData) {
		if (this.itemId.Equals (itemId)) {
			onServerHandlePurchaseOK (serverData);
		} else {
			Debug.LogErrorFormat ("error - {0} vs {1}", this.itemId, itemId);
		}
	}

	protected abstract void onServerHandlePurchaseOK (ISFSObject serverData);

	#region override methods

	public override string ToString ()
	{
		return string.Format ("[BasePaymentAction: paymentProduct={0}, itemId={1}, receipt={2}]", paymentProduct, itemId, receipt);
	}

	#endregion


}
