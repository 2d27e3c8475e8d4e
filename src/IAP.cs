/*
 * Wraps Unity IAP as a lazily created singleton that persists across scenes, registers the
 * products listed by LanvonoPaymentController, starts purchases and reports store results back.
 * InitializePurchasing builds the catalog and hands this object to UnityPurchasing.Initialize.
 * OnInitialized then stores the controller, links each store Product to its PaymentProduct and
 * replays subscriptions that already hold a receipt. A purchase begins in pay or payFor, is
 * checked in ProcessPurchase and left Pending while the server is told;
 * confirmPendingPurchasedProduct must later be called with the product id to finish it and raise
 * onIAPPurchaseDone.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Purchasing;
using Sfs2X.Entities.Data;

[System.Serializable]
public class IAP : MonoBehaviour, IStoreListener
{
	/// <summary>
	/// Backing field for instance; onDisconnect clears it so the next access builds a new object.
	/// </summary>
	private static IAP _instance;
	
	private IStoreController m_Controller;
	/// <summary>
	/// Static, unlike m_Controller, so it outlives a reset instance; IsInitialized also needs the
	/// per-instance controller, so a new instance still reports not initialized.
	/// </summary>
	private static IExtensionProvider m_ExtensionProvider;
	private IAppleExtensions m_AppleExtensions;

	public class IAPPurchaseEvent : UnityEvent<Product> {}
	// Done fires only once the server has accepted the purchase.
	public readonly IAPPurchaseEvent onIAPPurchaseDone = new IAPPurchaseEvent ();
	public readonly IAPPurchaseEvent onIAPPurchaseFail = new IAPPurchaseEvent ();
	
	/// <summary>
	/// On first access this creates a GameObject named IAP, marks it DontDestroyOnLoad and attaches
	/// the component, so the same object survives scene loads until onDisconnect clears the
	/// reference.
	/// </summary>
	public static IAP instance {
		get {
			if (_instance == null) {
				GameObject pfInst = new GameObject ();
				pfInst.name="IAP";
				GameObject.DontDestroyOnLoad(pfInst);
				
				_instance = pfInst.AddComponent<IAP> ();
				
			}
			
			return _instance;
		}
	}

    public void InitializePurchasing(string publicKey, LanvonoPaymentController controller)
    {
		// Returns early only after OnInitialized has run; until then each call builds the catalog
		// and initializes again.
		if (IsInitialized()) {
			return;
		}

		ConfigurationBuilder builder = ConfigurationBuilder.Instance (StandardPurchasingModule.Instance ());
		builder.Configure<IGooglePlayConfiguration>().SetPublicKey(publicKey);
		List<PaymentProduct> paymentList = controller.inappProductList;
		PaymentProduct ppItem = null;
		// Each PaymentProduct becomes a store product of the matching type; an item whose type is
		// none of the three is left out of the catalog.
		for (int i = 0; i < paymentList.Count; i++) {
			ppItem = paymentList [i];
			if (ppItem.productType == PaymentProduct.ProductType.Consumable) {
				builder.AddProduct (ppItem.id, ProductType.Consumable);
				
			} 
			else if (ppItem.productType == PaymentProduct.ProductType.Subscription) {
				builder.AddProduct (ppItem.id, ProductType.Subscription);
				
			}
			else if (ppItem.productType == PaymentProduct.ProductType.NonConsumable) {
				builder.AddProduct (ppItem.id, ProductType.NonConsumable);
			}
		}

		//	initial
		System.Action action = delegate {

			// Initialization is asynchronous: the store answers through OnInitialized or
			// OnInitializeFailed on this object.
			UnityPurchasing.Initialize (this, builder);
			
		}; action();

    }

    private bool IsInitialized()
    {
        return m_Controller != null && m_ExtensionProvider != null;
    }




	#region IStoreListener

	/// <summary>
	/// Unity IAP calls this once the catalog is fetched; from then on IsInitialized is true and pay
	/// can start purchases.
	/// </summary>
	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
		m_Controller = controller;
        m_ExtensionProvider = extensions;
			
		//	IAP Apple
		m_AppleExtensions = extensions.GetExtension<IAppleExtensions>();
		// Deferred purchases are only logged by OnDeferred.
		m_AppleExtensions.RegisterPurchaseDeferredListener(OnDeferred);

		PaymentProduct ppItem = null;
		Product product = null;
		List<Product> list_SubscriptionProduct = new List<Product> ();
		
		// Store products with no matching PaymentProduct are skipped; matched ones get the store
		// Product attached, and subscriptions are collected for the receipt pass below.
		for (int i = 0; i < m_Controller.products.all.Length; i++) {
			product = m_Controller.products.all [i];
			ppItem = LanvonoPaymentController.getIns ().getPaymentProduct (product.definition.id);
				
			if (ppItem != null) {
				ppItem.setIAPProduct (product);

				if (product.definition.type == ProductType.Subscription) {
					list_SubscriptionProduct.Add (product);
				}
			}
		}


		IAPSubscriptionPaymentAction iapPaymentAction = null;
		for (int i = 0; i < list_SubscriptionProduct.Count; i++) {
			product = list_SubscriptionProduct [i];

			// A subscription that already has a receipt is reported as purchased again through a
			// new IAPSubscriptionPaymentAction at each initialization.
			if (product.hasReceipt) {
				iapPaymentAction = new IAPSubscriptionPaymentAction (LanvonoPaymentController.getIns ().getPaymentProduct (product.definition.id), null);
				iapPaymentAction.thirdPartyPurchaseOK(product.definition.id, product.receipt);
			}
		}
	}

	public void OnInitializeFailed(InitializationFailureReason error) {

		Debug.Log("Billing failed to initialize!");
		
		// Only these three reasons get a specific message; any other reason logs just the line
		// above.
		switch (error){
		case InitializationFailureReason.AppNotKnown:
			Debug.LogError("Is your App correctly uploaded on the relevant publisher console?");
			break;
		case InitializationFailureReason.PurchasingUnavailable:
			// Ignore this error..
			    Debug.Log("Billing disabled!");
			break;
			
		case InitializationFailureReason.NoProductsAvailable:
			// Ignore this error..
			Debug.Log("No products available for purchase!");
			break;
		}
	}

	void OnDeferred(Product item) {
		Debug.Log("Purchase deferred: " + item.definition.id);
	}	
	
	/// <summary>
	/// Pending keeps the transaction open in the store until confirmPendingPurchasedProduct calls
	/// ConfirmPendingPurchase; Complete closes it at once.
	/// </summary>
	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e) {
		//	check local
		//	send to SERVER

		ReceiptChecker receiptChecker = null;

			// The receipt is always checked with GoogleReceiptChecker, whatever the store.
			receiptChecker = new GoogleReceiptChecker (e.purchasedProduct.receipt);

		ReceiptChecker.ErrorCode _errCode = receiptChecker.check ();

		if (_errCode == ReceiptChecker.ErrorCode.none) {
			//	success
			if (LanvonoPaymentController.getIns ().paymentAction == null) {
				//	tao moi tu resendAction
				BasePaymentAction paAction = LanvonoPaymentController.getIns().createResendAction(e.purchasedProduct.definition.id);

				// With no paymentAction in progress, a resend action is built for the product and
				// the purchase stays Pending after the server is notified; if none can be built,
				// the transaction is closed as Complete.
				if (paAction != null) {
					LanvonoPaymentController.getIns().resend(paAction);
					LanvonoPaymentController.getIns().thirdPartyPurchaseOK (e.purchasedProduct.definition.id, e.purchasedProduct.receipt);
					
					return PurchaseProcessingResult.Pending;
					
				} else {
					return PurchaseProcessingResult.Complete;
				}
				
				
				//	giao dich qua
			} else {

				// A purchase started through the current paymentAction is passed on with its id
				// and receipt, then left Pending below.
				LanvonoPaymentController.getIns().thirdPartyPurchaseOK (e.purchasedProduct.definition.id, e.purchasedProduct.receipt);
			}

			return PurchaseProcessingResult.Pending;

		} else {
			//	error
			if (_errCode == ReceiptChecker.ErrorCode.wrong_order_id) {
				// Each known checker error is tracked under its matching type, with
				// empty_signature tracked as empty_purchase_token; any other error closes the
				// transaction as Complete without tracking.
				new AndroidPaymentErrorTracking (AndroidPaymentErrorTracking.AndroidPaymentErrorType.wrong_order_id).tracking ();
			} else if (_errCode == ReceiptChecker.ErrorCode.empty_payload) {
				new AndroidPaymentErrorTracking (AndroidPaymentErrorTracking.AndroidPaymentErrorType.empty_payload).tracking ();
			} else if (_errCode == ReceiptChecker.ErrorCode.empty_signature) {
				new AndroidPaymentErrorTracking (AndroidPaymentErrorTracking.AndroidPaymentErrorType.empty_purchase_token).tracking ();
			} 

			return PurchaseProcessingResult.Complete;
		}
	}
	
	/// <summary>
	/// Needs initialization, since m_Controller is read directly. Every product with this id has
	/// its pending transaction closed and onIAPPurchaseDone raised; an id matching no product does
	/// nothing.
	/// </summary>
	public void confirmPendingPurchasedProduct(string id) {
		foreach (var product in m_Controller.products.all) {
			if (product.definition.id == id) {
				m_Controller.ConfirmPendingPurchase (product);
				onIAPPurchaseDone.Invoke (product);

				// Ids containing subscriptionreinforce are confirmed but not tracked.
				if (id.Contains ("subscriptionreinforce")) {
					// don't need to track
				} else {
					//TRACKING
					PaymentProduct pp = LanvonoPaymentController.getIns ().getPaymentProduct (id);
					// With no PaymentProduct for the id, a placeholder is built so the success is
					// still tracked: its id ends in _error, its name holds the id and its price is
					// 0.1.
					if (pp == null) {
						//	error
						ISFSObject raw = SFSObject.NewInstance ();
						ISFSObject data = SFSObject.NewInstance ();
						data.PutUtfString ("name", "Payment_Product null_" + id);
						data.PutFloat ("price", 0.1f);
						raw.PutSFSObject ("data", data);
						
						pp = new PaymentProduct (id + "_error", raw);

						new PurcharseSuccessTracking (pp).tracking ();
					} else {
						new PurcharseSuccessTracking (pp).tracking ();
					}
				}
			}
		}
	}

	/// <summary>
	/// The payment controller is told first, then listeners of onIAPPurchaseFail.
	/// </summary>
	public void OnPurchaseFailed(Product item, PurchaseFailureReason r) {
		LanvonoPaymentController.getIns().thirdPartyPurchaseFail(r, item.definition.id);
		onIAPPurchaseFail.Invoke (item);
	}

	#endregion	//	IStoreListener



	/// <summary>
	/// Starts the store purchase for paymentAction.itemId; the result arrives later through
	/// ProcessPurchase or OnPurchaseFailed. An unknown or unavailable product fails at once with
	/// ProductUnavailable, and an uninitialized store with PurchasingUnavailable, both reported to
	/// the action.
	/// </summary>
	public void pay(BasePaymentAction paymentAction)
    {
		if(IsInitialized()){

		    Product product = m_Controller.products.WithID(paymentAction.itemId);
		    if (product != null && product.availableToPurchase){
		        m_Controller.InitiatePurchase (product);
		        
		    }else{
		        paymentAction.thirdPartyPurchaseFail(PurchaseFailureReason.ProductUnavailable, paymentAction.itemId);
		    }

		} else {
			paymentAction.thirdPartyPurchaseFail(PurchaseFailureReason.PurchasingUnavailable, paymentAction.itemId);
			Debug.LogErrorFormat ("Error. Chua init IAP.");


		}
    }

	/// <summary>
	/// Null until the store is ready or when it does not sell this id.
	/// </summary>
	public Product getProduct(string id) {
		return IsInitialized () ? m_Controller.products.WithID (id) : null;
	}

	/// <summary>
	/// False when the purchase cannot start, as while the store is not ready yet.
	/// </summary>
	public bool payFor(string productId) {
		// Both a PaymentProduct and a store product must exist for the id before
		// BaseIAPPaymentAction.pay is called.
		PaymentProduct pp = LanvonoPaymentController.getIns ().getPaymentProduct (productId);
		if (pp == null || getProduct (productId) == null) {
			return false;
		}
		new BaseIAPPaymentAction (pp).pay ();
		return true;
	}

	/// <summary>
	/// Drops the singleton reference only; the next instance access creates a fresh object that
	/// must run InitializePurchasing again before pay can work.
	/// </summary>
	public void onDisconnect()
	{	
		_instance = null;
	}
}
