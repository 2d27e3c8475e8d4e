/*
 * After the server confirms an in-battle food purchase, animates food icons flying from the
 * dialog's buy button to the food counter, then closes the buy-food dialog.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Sfs2X.Entities.Data;


/*This class will be used when user buy food in battle in IAP */
public class IAPBattleBuyFoodPaymentAction:BaseIAPPaymentAction
{


	int food;

	BuyFullFoodDialog buyFullFoodDialog;
	Transform buyButton_transform;
	public IAPBattleBuyFoodPaymentAction(PaymentProduct _paymentProduct , int food , BuyFullFoodDialog buyFoodDialog):base(_paymentProduct){
	
		this.food = food;
		this.buyFullFoodDialog = buyFoodDialog;
		buyButton_transform = buyFullFoodDialog.buyButton.transform;
	}

	protected override void onServerHandlePurchaseOK(ISFSObject serverData)
	{
		int limit = 20;
		// Caps the animation at 20 icons, e.g. buying 50 food gives 20 flights; the capped number
		// is stored back in food.
		if(food>limit) food = limit;
		for (int i = 0; i < food ; i++) {

			FlyableFood t = FlyableFood.newInstance();
			t.setData (FoodController.getIns ().transform ,buyButton_transform.transform.position, buyButton_transform ,FoodController.getIns().transform);
			t.fly ();
		}

		buyFullFoodDialog.closeDialog (buyFullFoodDialog.gameObject);
	}
}
