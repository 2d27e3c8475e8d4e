using System.Collections.Generic;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Runs one purchase at a time. Store products go through IAP; diamond products go straight to the
/// server. A store purchase stays pending in the store until the server accepts its receipt.
/// </summary>
public class LanvonoPaymentController {

	// The app's Google Play key; the server, not the client, validates receipts.
	const string GOOGLE_PUBLIC_KEY = "";

	private static LanvonoPaymentController ins;

	public static LanvonoPaymentController getIns() {
		if (ins == null) {
			ins = new LanvonoPaymentController ();
		}
		return ins;
	}

	private SmartFox sfs;
	private Dictionary<string, PaymentProduct> productMap = new Dictionary<string, PaymentProduct> ();

	public BasePaymentAction paymentAction { get; private set; }

	public List<PaymentProduct> inappProductList { get; private set; }
	public List<PaymentProduct> diamondProductList { get; private set; }
	public List<PaymentProduct> specialProductList { get; private set; }
	public List<PaymentProduct> goldProductList { get; private set; }
	public List<PaymentProduct> foodProductList { get; private set; }
	public List<PaymentProduct> boostRewardProductList { get; private set; }
	public List<PaymentProduct> builderProductList { get; private set; }
	public List<PaymentProduct> shieldProductList { get; private set; }
	public List<PaymentProduct> reinforceProductList { get; private set; }
	public List<PaymentProduct> materialProductList { get; private set; }

	/// <summary>
	/// Runs once per connection: loads this client's products from the payment table, starts the
	/// store and resends the receipts the server has not confirmed yet.
	/// </summary>
	public void init(SmartFox sfs) {
		if (this.sfs == sfs) {
			return;
		}
		this.sfs = sfs;
		paymentAction = null;
		sfs.AddEventListener (SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
		loadProducts ();
		IAP.instance.InitializePurchasing (GOOGLE_PUBLIC_KEY, this);
		GoogleInAppLocalCache.getIns ().resendPurchaseMessagesToServer ();
	}

	/// <summary>
	/// Keeps the products paid with diamonds and those of this device's store.
	/// </summary>
	void loadProducts() {
		PaymentMethod storeMethod = Application.platform == RuntimePlatform.IPhonePlayer ? PaymentMethod.IOS_INAPP : PaymentMethod.GOOGLE_INAPP;
		productMap.Clear ();
		inappProductList = new List<PaymentProduct> ();
		diamondProductList = new List<PaymentProduct> ();
		specialProductList = new List<PaymentProduct> ();
		goldProductList = new List<PaymentProduct> ();
		foodProductList = new List<PaymentProduct> ();
		boostRewardProductList = new List<PaymentProduct> ();
		builderProductList = new List<PaymentProduct> ();
		shieldProductList = new List<PaymentProduct> ();
		reinforceProductList = new List<PaymentProduct> ();
		materialProductList = new List<PaymentProduct> ();

		foreach (MPayment mPayment in MPayment.Utils.filterWithBundleId (MasterDataController.instance.paymentDatas, ClientInfo.getIns ().bundleId).Values) {
			PaymentProduct p = new PaymentProduct (mPayment.productId, mPayment.payment);
			if (p.paymentMethod != storeMethod && p.paymentMethod != PaymentMethod.DIAMOND) {
				continue;
			}
			productMap [p.id] = p;
			if (p.paymentMethod == storeMethod) {
				inappProductList.Add (p);
			}
			switch (p.paymentFunction) {
			case PaymentFunction.BUY_DIAMOND: diamondProductList.Add (p); break;
			case PaymentFunction.SPECIAL_OFFER: specialProductList.Add (p); break;
			case PaymentFunction.BUY_GOLD: goldProductList.Add (p); break;
			case PaymentFunction.BUY_FOOD: foodProductList.Add (p); break;
			case PaymentFunction.BOOST_BATTLE_REWARD: boostRewardProductList.Add (p); break;
			case PaymentFunction.BUILDER: builderProductList.Add (p); break;
			case PaymentFunction.BUY_SHIELD: shieldProductList.Add (p); break;
			case PaymentFunction.BUY_REINFORCE:
			case PaymentFunction.SUBSCRIPTION_REINFORCE: reinforceProductList.Add (p); break;
			case PaymentFunction.BUY_MATERIAL: materialProductList.Add (p); break;
			}
		}
	}

	public PaymentProduct getPaymentProduct(string id) {
		PaymentProduct p;
		productMap.TryGetValue (id, out p);
		return p;
	}

	/// <summary>
	/// A diamond product needs no store: its action sends it to the server at once.
	/// </summary>
	public void pay(BasePaymentAction action) {
		paymentAction = action;
		if (action.paymentProduct.paymentMethod == PaymentMethod.DIAMOND) {
			action.thirdPartyPurchaseOK (action.itemId, null);
		} else {
			IAP.instance.pay (action);
		}
	}

	/// <summary>
	/// Builds the action for a store purchase that arrives with no purchase running, as after a
	/// restart; null for a product this client does not know.
	/// </summary>
	public BasePaymentAction createResendAction(string id) {
		PaymentProduct p = getPaymentProduct (id);
		if (p == null) {
			return null;
		}
		switch (p.paymentFunction) {
		case PaymentFunction.BUY_DIAMOND: return new ResendDiamondPaymentAction (p);
		case PaymentFunction.RESET_ACCOUNT: return new ResendResetAccountPaymentAction (p);
		case PaymentFunction.BUY_FOOD:
		case PaymentFunction.BUY_GOLD: return new ResendBuyResourcePaymentAction (p);
		case PaymentFunction.SUBSCRIPTION_REINFORCE: return new IAPSubscriptionPaymentAction (p, null);
		default: return new BaseIAPPaymentAction (p);
		}
	}

	public void resend(BasePaymentAction action) {
		paymentAction = action;
		new Resend_PaymentTracking ().tracking ();
	}

	public void thirdPartyPurchaseOK(string itemId, string receipt) {
		if (paymentAction != null) {
			paymentAction.thirdPartyPurchaseOK (itemId, receipt);
		}
	}

	public void thirdPartyPurchaseFail(PurchaseFailureReason reason, string itemId) {
		new PurchaseFailTracking (itemId, reason.ToString ()).tracking ();
		if (paymentAction != null && paymentAction.itemId.Equals (itemId)) {
			BasePaymentAction action = paymentAction;
			paymentAction = null;
			action.thirdPartyPurchaseFail (reason, itemId);
		}
	}

	/// <summary>
	/// A payment reply naming the bought item means the server accepted it: only then is the store
	/// purchase confirmed and the item handed out.
	/// </summary>
	void OnExtensionResponse(BaseEvent e) {
		string cmd = (string)e.Params ["cmd"];
		bool isStore = PaymentCommand.GOOGLE_PAY.Equals (cmd) || PaymentCommand.APPLE_PAY.Equals (cmd);
		if (!isStore && !PaymentCommand.CUSTOM_PAY.Equals (cmd)) {
			return;
		}
		ISFSObject o = (ISFSObject)e.Params ["params"] ?? SFSObject.NewInstance ();
		string id = o.GetUtfString ("id");
		if (id == null) {
			return;
		}
		if (isStore) {
			if (IAP.instance.getProduct (id) != null) {
				IAP.instance.confirmPendingPurchasedProduct (id);
			}
			new FacebookPurchaseTracking ()._tracking (id);
			// Only a Google purchase receipt (with its orderId) can be in the local cache.
			string receipt = o.GetUtfString ("receipt");
			if (receipt != null && SFSObject.NewFromJsonData (receipt).ContainsKey ("orderId")) {
				GoogleInAppLocalCache.getIns ().onReceivedMessageFromServer (o);
			}
		}
		if (paymentAction != null && paymentAction.itemId.Equals (id)) {
			BasePaymentAction action = paymentAction;
			paymentAction = null;
			if (!isStore) {
				new BuyItemByDiamondTracking (action.paymentProduct).tracking ();
			}
			action.serverHandlePurchaseOK (id, o);
		}
	}
}
