/*
 * Buys a chest with power stones or diamonds. When the send step runs, the price and unit in the
 * product data are checked against the player's balance. If there is enough, the chest item shows
 * a waiting state, the id goes out as pay_custom and a BuyChest tracking event fires. The server's
 * reply opens the chest view and ends the wait.
 */
using Sfs2X.Entities.Data;
using System;
using UnityEngine;
using UnityEngine.Purchasing;

public class BuyChestPaymentAction : BasePaymentAction {

	public ChestPayItem chestPayItem;

	public BuyChestPaymentAction(PaymentProduct p, ChestPayItem chestPayItem) : base(p) {
		this.chestPayItem = chestPayItem;
	}

	protected override void onThirdPartyPurchaseOK() {
	}

	protected override void onThirdPartyPurchaseFail(PurchaseFailureReason reason) {
	}

	protected override void addCustomDataToMessageObject(ISFSObject message) {
	}

	protected override void onServerHandlePurchaseOK(ISFSObject serverData) {
		OpenChestController.showChest (serverData);
		if (chestPayItem != null) {
			chestPayItem.stopWating ();
		}
	}

	protected override void sendPurchaseMessageToServer()
	{
		int ckEnough = checkEnoughResource ();
		if (ckEnough == 0) {
			if (chestPayItem != null) {
				chestPayItem.startWaiting ();
			}
			ISFSObject message = SFSObject.NewInstance ();
			message.PutUtfString ("id", itemId);

			SmartFoxConnection.send ("pay_custom", message);
			new ChestEventTracking (ChestEventTracking.ChestEventType.BuyChest, itemId).tracking();

		} else {
			if (ckEnough == 1) {
				NotEnoughPowerStoneNotifycationAdapter notEnoughNotifyAdapter = new NotEnoughPowerStoneNotifycationAdapter ();
				notEnoughNotifyAdapter.show ();
			} else if (ckEnough == 2) {
				NotEnoughDiamondNotifycationAdapter notEnoughNotifyAdapter = new NotEnoughDiamondNotifycationAdapter ();
				notEnoughNotifyAdapter.show ();
			}
			// A shortfall is reported back as a declined payment.
			LanvonoPaymentController.getIns ().thirdPartyPurchaseFail (PurchaseFailureReason.PaymentDeclined, chestPayItem.product.id);

		}
	}

	/// <summary>
	/// Returns 0 when the player can afford the chest, 1 when power stones are short and 2 when
	/// diamonds are short. Any unit other than power_stone is priced in diamonds. Example: unit
	/// power_stone, price 50, and a balance too low for 50 gives 1.
	/// </summary>
	private int checkEnoughResource() {
		ISFSObject productData = paymentProduct.data;
		string unit = productData.GetUtfString ("unit");
		int price = productData.GetInt ("price");
		if ("power_stone".Equals (unit)) {
			if (SmartFoxConnection.isEnoughPowerStone (price) == false) {
				return 1;
			}
		} else {
			if (SmartFoxConnection.isEnoughDiamond (price) == false) {
				return 2;
			}
		}
		return 0;
	}
}
