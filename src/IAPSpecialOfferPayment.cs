/*
 * Handles a real-money special offer: the offer dialog is destroyed and the shop closed as soon as
 * the store reports success, before the server answers; server confirmation then marks the offer
 * bought and shows a success notice.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Sfs2X.Entities.Data;
using System;


/*This class will be used when user buy special offer in IAP */
public class IAPSpecialOfferPayment:BaseIAPPaymentAction
{
		
	public GameObject dialog;
	public IAPSpecialOfferPayment(PaymentProduct _PaymentProduct, GameObject dialog) :base(_PaymentProduct)
	{
		this.dialog = dialog;
	}


	protected override void onThirdPartyPurchaseOK()
	{
		UnityEngine.Object.Destroy (dialog);
		ShopDialog.getIns().closeDialog();
	}


	protected override void onServerHandlePurchaseOK(ISFSObject serverData)
	{
		SpecialOfferController.instance.buySuccess ();
		new BuySpecialOfferSuccess ().show ();
	}


	protected override void onThirdPartyPurchaseFail(PurchaseFailureReason reason)
	{
	}
}
