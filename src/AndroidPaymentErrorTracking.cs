/*
 * Logs an Android payment error as a custom analytics event under the fixed key
 * "guest_on_android"; the constructor keeps the enum value's name as a string.
 */
using System.Collections.Generic;

public class AndroidPaymentErrorTracking : BaseTrackingAdapter
{
	private string type;

	public enum AndroidPaymentErrorType
	{
		wrong_order_id,
		empty_purchase_token,
		empty_payload
	}
		
	public AndroidPaymentErrorTracking(AndroidPaymentErrorType type)
	{
		this.type = type.ToString();
	}

	public override string key {
		get {
			return "guest_on_android";
		}
	}

	public override Dictionary<string, object> dic {
		get {
			Dictionary<string, object> dic = new Dictionary<string, object>();
			return dic;
		}
	}

}
