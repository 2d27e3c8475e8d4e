/*
 * Describes one purchasable product built from a server object. Its id is parsed into a payment
 * method, a payment function and a product type, and the server's data, name and price fill the
 * display fields. setIAPProduct later overwrites the title, description, price, price text and
 * currency with the store's metadata, so until then those fields show the server's values.
 */
using Sfs2X.Entities.Data;
using System;
using UnityEngine;
using UnityEngine.Purchasing;

public class PaymentProduct {

	public enum ProductType {
		Consumable,
		NonConsumable,
		Subscription
	}

	public PaymentProduct(string id, ISFSObject o) {
		this.id = id;
		extractId (this.id);
		data = o.GetSFSObject("data");

		localizedTitle = o.GetUtfString("name");

		// The price is read as whatever value the server sent, turned into text and parsed as a
		// decimal. The display text is that number after a dollar sign, so 4.99 gives $4.99.
		localizedPrice = decimal.Parse (o.GetData ("price").Data.ToString ());
		localizedPriceString = "$" + localizedPrice;
	}

	public string id { get; internal set; }
	public ProductType productType { get; private set; }

	public PaymentMethod paymentMethod{ get; private set; }
	public PaymentFunction paymentFunction { get; private set; }


	public string isoCurrencyCode { get; internal set; }
	public string localizedDescription { get; internal set; }
	public decimal localizedPrice { get; internal set; }
	public string localizedPriceString { get; internal set; }
	public string localizedTitle { get; internal set; }

	public ISFSObject data { get; private set; }

	public UnityEngine.Purchasing.Product p { get; private set; }

	/// <summary>
	/// Strips the bundle id and splits on dots, dropping empty parts. With bundle id com.x,
	/// com.x.google.gold100 gives [google, gold100]: two parts set only the method, and the
	/// function becomes BUY_DIAMOND. com.x.diamond.shield.s1 gives three parts, which map to
	/// DIAMOND and BUY_SHIELD. Any other count leaves the method and function at their defaults.
	/// </summary>
	private void extractId(string itemId) {
		string i = itemId.Replace (ClientInfo.getIns ().bundleId, string.Empty);
		string[] comp = i.Split (new string[]{ "." }, StringSplitOptions.RemoveEmptyEntries);
		if (comp.Length == 2) {
			setPaymentMethod (comp [0]);
			setPaymentFunction(string.Empty);
		} else if (comp.Length == 3) {
			setPaymentMethod (comp [0]);
			setPaymentFunction (comp [1]);

		}
		setProductType ();
	}

	private void setPaymentMethod(string paymentMethod){
		if ("ios".Equals (paymentMethod)) {
			this.paymentMethod = PaymentMethod.IOS_INAPP;
		} else if ("google".Equals (paymentMethod)) {
			this.paymentMethod = PaymentMethod.GOOGLE_INAPP;
		} else if ("diamond".Equals (paymentMethod)) {
			this.paymentMethod = PaymentMethod.DIAMOND;
		} else {
			this.paymentMethod = PaymentMethod.UNKNOW;
			Debug.LogErrorFormat ("Error {0}", paymentMethod);
		}
	}

	private void setPaymentFunction(string paymentFunction) {
		// An empty function marks a plain store purchase as a diamond pack; for any other method
		// the function stays unset.
		if (string.Empty.Equals (paymentFunction)) {
			if (paymentMethod == PaymentMethod.IOS_INAPP || paymentMethod == PaymentMethod.GOOGLE_INAPP) {
				this.paymentFunction = PaymentFunction.BUY_DIAMOND;
			}
		} else if (paymentFunction.Contains ("resetaccount")) {
			this.paymentFunction = PaymentFunction.RESET_ACCOUNT;
		} else if (paymentFunction.Contains ("subscriptionreinforce")) {
			this.paymentFunction = PaymentFunction.SUBSCRIPTION_REINFORCE;
		} else if (paymentFunction.Contains ("reinforce")) {
			this.paymentFunction = PaymentFunction.BUY_REINFORCE;
		} else if (paymentFunction.Contains ("shield")) {
			this.paymentFunction = PaymentFunction.BUY_SHIELD;
		} else if (paymentFunction.Contains ("food")) {
			this.paymentFunction = PaymentFunction.BUY_FOOD;
		} else if (paymentFunction.Contains ("gold")) {
			this.paymentFunction = PaymentFunction.BUY_GOLD;
		} else if (paymentFunction.Contains ("material")) {
			this.paymentFunction = PaymentFunction.BUY_MATERIAL;
		} else if (paymentFunction.Contains ("boostreward")) {
			this.paymentFunction = PaymentFunction.BOOST_BATTLE_REWARD;
		} else if (paymentFunction.Contains ("builder")) {
			this.paymentFunction = PaymentFunction.BUILDER;
		} else if (paymentFunction.Contains ("specialoffer")) {
			this.paymentFunction = PaymentFunction.SPECIAL_OFFER;
		} else {
			this.paymentFunction = PaymentFunction.UNKNOW;	
			Debug.LogErrorFormat ("Error {0}", paymentFunction);
		}
	}
		
	private void setProductType() {
		// The whole id is checked, so subscription anywhere in it counts; NonConsumable is never
		// chosen.
		if (id.Contains ("subscription"))
			productType = ProductType.Subscription;
		else {
			productType = ProductType.Consumable;
		}
	}

	public void setIAPProduct(UnityEngine.Purchasing.Product p){
		this.p = p;
		localizedDescription = p.metadata.localizedDescription;
		localizedTitle = p.metadata.localizedTitle;
		localizedPriceString = p.metadata.localizedPriceString;
		isoCurrencyCode = p.metadata.isoCurrencyCode;
		localizedPrice = p.metadata.localizedPrice;

	}

	#region override methods

	public override string ToString ()
	{
		return string.Format ("[PaymentProduct: id={0}, payMethod={1}, payFunction={2}, isoCurrencyCode={3}, localizedDescription={4}, localizedPrice={5}, localizedPriceString={6}, localizedTitle={7}]", id,paymentMethod, paymentFunction,
			isoCurrencyCode, localizedDescription, localizedPrice, localizedPriceString, localizedTitle);
	}

	#endregion
}
