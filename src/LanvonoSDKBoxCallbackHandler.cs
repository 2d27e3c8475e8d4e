/*
 * Connects SDKBox IAP callbacks to the game's payment handling. The on* callbacks only queue a
 * LanvonoPayment tagged OK, Fail or Cancel, and the next Update drains that queue. Successes go to
 * an iOS or Google handler that sends the receipt to LanvonoPaymentController, and cancels or
 * failures clear the item's purchasing state. Products from a product request are cached by id for
 * getReqestedProduct. Start assigns the static ins and finds the IAP component, and the store
 * commands do nothing if none was found.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using Sdkbox;
using Sfs2X.Entities.Data;

public class LanvonoSDKBoxCallbackHandler : MonoBehaviour 
{
	/// <summary>
	/// Pairs a store product with the outcome reported for it, so it can be handled later in
	/// Update.
	/// </summary>
	public class LanvonoPayment
	{
		public enum Action
		{
			OK, Cancel, Fail
		}
		public Product product;
		public Action action;

		public LanvonoPayment( Product pro, Action act)
		{
			this.product = pro;
			this.action = act;
		}
	}

	/// <summary>
	/// Stays null until Start has run on this component.
	/// </summary>
	public static LanvonoSDKBoxCallbackHandler ins;

	private IAP _iap;
	List<LanvonoPayment> paymentQueue = new List<LanvonoPayment>();
	List<Product> requestedProductList = new List<Product>();

	void Start()
	{
		ins = this;
		_iap = GameObject.FindObjectOfType(typeof(IAP)) as IAP;

		if (_iap == null)
		{
			Debug.LogError("Failed to find IAP instance. Please ask AlexR");
		}
	}

	/// <summary>
	/// Handles entries in arrival order, then empties the whole queue.
	/// </summary>
	void Update()
	{
		if (paymentQueue.Count > 0)
		{
			for (int i = 0; i < paymentQueue.Count; i++)
			{
				processPayment(paymentQueue[i]);
			}
			paymentQueue.Clear();
		}
	}

	void processPayment (LanvonoPayment payment)
	{
		if (payment.action == LanvonoPayment.Action.OK)
			processPaymentOK(payment.product);
		else if (payment.action == LanvonoPayment.Action.Cancel)
			processPaymentCancel(payment.product);
		else if (payment.action == LanvonoPayment.Action.Fail)
			processPaymentFail(payment.product);
	}

	void processPaymentOK (Product product)
	{
		// Routing matches substrings, checking "ios" before "google"; any other payment type is
		// dropped without a server call or tracking.
		string paymentType = LanvonoPaymentController.getPaymentType(product.id);
		if( paymentType.Contains("ios"))
		{
			processIOSPaymentOK(product);
		}
		else if ( paymentType.Contains("google"))
		{
			processGooglePaymentOK(product);
		}
	}

	void processIOSPaymentOK (Product product)
	{
		// Uses the payload first and falls back to cipheredReceiptInfo in returnJson. The string
		// can still be empty when it is sent.
		string base64Str = product.receiptCipheredPayload;
		if( string.IsNullOrEmpty(base64Str))
		{
			ISFSObject dataObj = SFSObject.NewFromJsonData(product.returnJson);
			if( dataObj.ContainsKey("cipheredReceiptInfo"))
			{
				base64Str = dataObj.GetUtfString("cipheredReceiptInfo");
			}
		}
		LanvonoPaymentController.getIns().sendAppleReceipt(product.id, base64Str);
		FabricTracking.trackingPaymentOK(product);
		
	}

	void processGooglePaymentOK (Product product)
	{
		// A Google receipt is sent only when orderId starts with "GPA" and both purchaseToken and
		// the ciphered payload are non-empty. Each failed check shows HackInAppDialog and tracks
		// its own event instead.
		ISFSObject dataObj = SFSObject.NewFromJsonData(product.receipt);
		string orderId = dataObj.GetUtfString("orderId");
		if( orderId != null && orderId.StartsWith("GPA"))
		{
			string purchaseToken = dataObj.GetUtfString("purchaseToken");
			if( string.IsNullOrEmpty(purchaseToken))
			{
				HackInAppDialog dialog = new HackInAppDialog();
				InstantDialog.static_Show( dialog, OverlayCanvasController.getIns().transform);
				FabricTracking.trackingAndroidEmptyPurchaseToken();
				return;
			}
			else
			{
				if( string.IsNullOrEmpty(product.receiptCipheredPayload))
				{
					HackInAppDialog dialog = new HackInAppDialog();
					InstantDialog.static_Show( dialog, OverlayCanvasController.getIns().transform);
					FabricTracking.trackingAndroidEmptyPayload();
					return;
				}
				else
				{
					LanvonoPaymentController.getIns().sendGoogleReceipt(product.id, product.receipt, product.receiptCipheredPayload);
					FabricTracking.trackingPaymentOK(product);
				}
			}
		}
		else
		{
			HackInAppDialog dialog = new HackInAppDialog();
			InstantDialog.static_Show( dialog, OverlayCanvasController.getIns().transform);
			FabricTracking.trackingAndroidInvalidOrderId();
		}
	}

	void processPaymentCancel (Product product)
	{
		// Both false arguments release the item's purchasing state so it can be bought again.
		LanvonoPaymentController.getIns().setPurchasingItem(product.id, false, false);

		FabricTracking.trackingPaymentCancel(product);
	}

	void processPaymentFail (Product product)
	{
		LanvonoPaymentController.getIns().setPurchasingItem(product.id, false, false);

		FabricTracking.trackingPaymentFailure(product);
	}

	/// <summary>
	/// Linear search by product id that returns -1 when the id is absent.
	/// </summary>
	int indexOfRequestedProduct (string productId)
	{
		for( int i = 0 ; i < requestedProductList.Count ; i ++)
		{
			if( requestedProductList[i].id.Equals(productId))
			{
				return i;
			}
		}	
		return -1;
	}

	/// <summary>
	/// Keeps one entry per id: a repeated id replaces the cached product instead of adding a second
	/// one.
	/// </summary>
	void addRequestedProduct (Product product)
	{
		int index = indexOfRequestedProduct(product.id);
		if( index >= 0)
		{
			requestedProductList[index] = product;
		}
		else
		{
			requestedProductList.Add(product);
		}
	}

	/// <summary>
	/// An unknown id returns a new empty Product rather than null.
	/// </summary>
	public Product getReqestedProduct ( string productId)
	{
		for( int i = 0 ; i < requestedProductList.Count ; i ++)
		{
			if( requestedProductList[i].id.Equals(productId))
			{
				return requestedProductList[i];
			}
		}	
		return new Product();
	}

	public void getProducts()
		{
		if (_iap != null)
			{
			_iap.getProducts();
			}
		}

		public void Purchase (string item)
		{
		if (_iap != null)
			{
			_iap.purchase(item);
			}
		}

		public void Refresh()
		{
		if (_iap != null)
			{
			_iap.refresh();
			}
		}

		public void Restore()
		{
		if (_iap != null)
			{
			_iap.restore();
			}
		}
		
	public void onInitialized( bool status ) {
	}

	/// <summary>
	/// Only queues the result; processing waits for the next Update.
	/// </summary>
	public void onSuccess( Product product ) {
		LanvonoPayment payment = new LanvonoPayment (product, LanvonoPayment.Action.OK);
		paymentQueue.Add(payment);
	}

	public void onFailure( Product product, string message ) {
		LanvonoPayment payment = new LanvonoPayment (product, LanvonoPayment.Action.Fail);
		paymentQueue.Add(payment);
	}

	public void onCanceled( Product product ) {
		LanvonoPayment payment = new LanvonoPayment (product, LanvonoPayment.Action.Cancel);
		paymentQueue.Add(payment);
	}

	/// <summary>
	/// Restore, initialization and request-failure callbacks are accepted but not acted on.
	/// </summary>
	public void onRestored( Product product ) {
	}

	/// <summary>
	/// Every product in the response is cached or replaced by id.
	/// </summary>
	public void onProductRequestSuccess( Product[] products ) {		
		for (int i = 0; i < products.Length; i++) {
			addRequestedProduct(products[i]);
		}
	}

	public void onProductRequestFailure( string message ) {
	}

	public void onRestoreComplete( string message ) {
	}
}
