/*
 * Buys a shop item with diamonds. If the item's price is affordable, the item shows a waiting
 * state and its id goes out as pay_custom; the server's reply ends the wait and refreshes the
 * shop's current panel. Otherwise a not-enough-diamonds notice appears, the diamond shop opens and
 * the attempt is reported as a declined payment.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.Purchasing;

public class BuyItemByDiamondPaymentAction : BasePaymentAction {
	public BuyItemByDiamondPaymentAction(PaymentProduct p, IPayItem payItem) : base(p) {
		this.payItem = payItem;
	}

	public IPayItem payItem;

	private bool isEnoughResource{
		get {
			// A missing pay item counts as not enough, so the shortage branch runs.
			if (payItem != null && SmartFoxConnection.isEnoughDiamond (payItem.price)) {
				return true;
			}
			return false;
		}
	}

	protected override void onThirdPartyPurchaseOK() {
	}

	protected override void onThirdPartyPurchaseFail(PurchaseFailureReason reason) {
	}

	protected override void addCustomDataToMessageObject(ISFSObject message) {
	}

	protected override void onServerHandlePurchaseOK(ISFSObject serverData) {
		if (payItem != null) {
			payItem.stopWating ();
			ShopDialog.getIns ().currentPanel.updateAfterHandleServer ();
		}
	}

	protected override void sendPurchaseMessageToServer()
	{
		if (isEnoughResource) {
			if (payItem != null) {
				payItem.startWaiting ();
			}
			ISFSObject message = SFSObject.NewInstance ();
			message.PutUtfString ("id", itemId);
			SmartFoxConnection.send ("pay_custom", message);

		} else {
			NotEnoughDiamondNotifycationAdapter notEnoughNotifyAdapter = new NotEnoughDiamondNotifycationAdapter ();
			notEnoughNotifyAdapter.show ();
			ShopDialog.getIns ().show (OverlayCanvasController.getIns ().transform, ShopDialog.TypeShop.Diamond);

			LanvonoPaymentController.getIns ().thirdPartyPurchaseFail (PurchaseFailureReason.PaymentDeclined, payItem.product.id);
		}
	}
}
