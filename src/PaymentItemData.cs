/// <summary>
/// Holds the data key names for a payment item's id, name, price, data and purchasing flag.
/// </summary>
public class PaymentItemData
{
	public const string id_String = "id";
	public const string name_TEXT = "name";
	public const string price_FLOAT = "price";
	public const string data_SFSOBJECT = "data";
	public const string isPurchasing_bool = "is_purchasing";
}
