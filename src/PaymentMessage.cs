using Sfs2X.Entities.Data;

// The pay_apple / pay_google reply is the bought item ("id", "data" as MPayment reads them;
// HomeSceneController reads "data" of the pay_custom reply the same way).
namespace PaymentMessage.Apple
{
    public class OutputMessage
    {
        public OutputMessage(ISFSObject data) { paymentItem = new MPayment(data); }
        public MPayment paymentItem { get; private set; }
    }
}
