// Stand-in for SDKBOX IAP (namespace Sdkbox): the Product value its callbacks carry, plain fields.
namespace Sdkbox
{
    public class Product
    {
        public string name;
        public string id;
        public float priceValue;
        public string currencyCode;
        public string receipt;
        public string receiptCipheredPayload;
        public string returnJson;
    }
}
