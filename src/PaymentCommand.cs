/// <summary>
/// Holds the string command names for payment fetching and for Apple, Google, Amazon and custom
/// payments.
/// </summary>
public class PaymentCommand 
{
	public const string GET = "pay_get";
	public const string APPLE_PAY = "pay_apple";
	public const string GOOGLE_PAY = "pay_google";
	public const string AMAZON_PAY = "pay_amazon";
	public const string CUSTOM_PAY = "pay_custom";
}
