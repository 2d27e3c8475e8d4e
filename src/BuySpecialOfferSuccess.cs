/*
 * Gives an info message confirming a special offer purchase in English only; every other language
 * uses BaseNotificationAdapter's own implementation.
 */
using UnityEngine;

public class BuySpecialOfferSuccess : BaseNotificationAdapter {
  
	public BuySpecialOfferSuccess() {

	}

	protected override string getEnglishText() {
		return "Buy Special Offer Success";
	}

	public override NotifyController.NotifyType getNotificationType() {
		return NotifyController.NotifyType.info;
	}
}
