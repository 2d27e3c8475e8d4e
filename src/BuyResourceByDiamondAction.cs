/*
 * Spends the player's diamonds on food or gold. It checks the diamond balance and sends a custom
 * pay request to the server. Once the server confirms, it stops the pay item's waiting state,
 * animates the bought resource flying to its counter and refreshes the current shop panel. When
 * diamonds are short, it opens the diamond shop and reports the purchase as failed.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Sfs2X.Entities.Data;


/*This class will be used when user buy resource by diamonds */
public class BuyResourceByDiamondAction:BasePaymentAction
{
	public ResourcePayItem payItem;
	public BuyResourceByDiamondAction(PaymentProduct p,ResourcePayItem payItem):base(p)
	{
		this.payItem=payItem;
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

	protected override void onServerHandlePurchaseOK(ISFSObject serverData)
	{
		if (payItem != null) {
			payItem.stopWating ();
			flyResource ();
			ShopDialog.getIns().currentPanel.updateAfterHandleServer ();
		}
	}
	protected override void sendPurchaseMessageToServer()
	{
		// The request is sent only when the balance covers payItem.price; otherwise the diamond
		// shop tab opens and the payment controller is told the purchase failed.
		if (isEnoughResource) {
			if (payItem != null) {
				payItem.startWaiting ();
			}
			UserResourceMessageBuilder builder = new UserResourceMessageBuilder ();
			// One message carries both changes: the price as a negative diamond amount and the
			// bought value as a positive food or gold amount, e.g. price 50 and value 1000 give
			// diamond -50 and food 1000.
			builder.setDiamond (-payItem.price);
			if (paymentProduct.paymentFunction == PaymentFunction.BUY_FOOD) {
				builder.setFood (payItem.value);
				sendCustomPay (builder);
			} else if (paymentProduct.paymentFunction == PaymentFunction.BUY_GOLD) {
				builder.setGold (payItem.value);
				sendCustomPay (builder);
			} else {
				// Any payment function other than food or gold is reported as an unavailable
				// product, and nothing is sent.
				LanvonoPaymentController.getIns ().thirdPartyPurchaseFail (PurchaseFailureReason.ProductUnavailable, payItem.product.id);
			}
		} else {
			//show buy diamond dialog

			ShopDialog.getIns().show(OverlayCanvasController.getIns ().transform, ShopDialog.TypeShop.Diamond);
			new NotEnoughDiamondNotifycationAdapter ().show ();

			LanvonoPaymentController.getIns ().thirdPartyPurchaseFail (PurchaseFailureReason.ProductUnavailable, payItem.product.id);
		}

	}
		
	private void sendCustomPay(UserResourceMessageBuilder mes)
	{

		ISFSObject param = SFSObject.NewInstance ();
		param.PutSFSObject ("data", mes.message);
		param.PutUtfString ("id", this.itemId);
		SmartFoxConnection.send ("pay_custom", param);
	}


	bool isEnoughResource
	{
		get{
		
			if (payItem != null && SmartFoxConnection.isEnoughDiamond (payItem.price))  {
				return true;
			}

			return false;

		}

	}

	void flyResource(){
		if (paymentProduct.paymentFunction == PaymentFunction.BUY_FOOD) {
			flyObjcet (FoodController.getIns ().transform, FoodController.getIns ().icon);
		} else if (paymentProduct.paymentFunction == PaymentFunction.BUY_GOLD) {
			flyObjcet (GoldController.getIns ().transform, GoldController.getIns ().icon);
		}
	}
	void flyObjcet(Transform lastTransForm , Transform iconTransform){
		// Spawns ten flying icons from the pay item's position toward the resource counter,
		// whatever amount was bought.
		for (int i = 0; i < 10; i++) {

			FlyableObject f = getflyObject ();
			f.lastSiblingTransform = lastTransForm;

			f.setData (OverlayCanvasController.getIns ().transform, payItem.transform.position, payItem.transform, iconTransform);
			f.fly ();
		}
	}


	FlyableObject getflyObject(){
		if (paymentProduct.paymentFunction == PaymentFunction.BUY_FOOD) {
			return FlyableFood.newInstance ();
		}
		if (paymentProduct.paymentFunction == PaymentFunction.BUY_GOLD ) {
			return FlyableGold.newInstance ();
		} 
		return null;
	}
}
