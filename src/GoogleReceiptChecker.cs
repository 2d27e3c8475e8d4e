/*
 * Checks that a Google Play receipt has the expected nested shape: the receipt JSON holds a
 * Payload string, which is itself JSON holding a json string (with orderId) and a signature.
 */
using System.Security.Cryptography;
using Sfs2X.Entities.Data;



public class GoogleReceiptChecker : ReceiptChecker {
	public GoogleReceiptChecker (string receipt) : base (receipt)
	{
	}
	public override ErrorCode check ()
	{
		if (string.IsNullOrEmpty (receipt)) {
			return ErrorCode.empty_payload;
		}

		ISFSObject data = SFSObject.NewFromJsonData (receipt);

		string Payload = data.GetUtfString ("Payload");
		if(string.IsNullOrEmpty(Payload)){
			return ErrorCode.empty_payload;
		}

		ISFSObject Payload_SFSObject = SFSObject.NewFromJsonData (Payload);

		string json = Payload_SFSObject.GetUtfString ("json");

		ISFSObject json_SFSObject = SFSObject.NewFromJsonData (json);

		// Checks run in order and the first failure is returned, so a receipt missing both orderId
		// and signature reports wrong_order_id.
		string orderId = json_SFSObject.GetUtfString ("orderId");
		if(string.IsNullOrEmpty(orderId)){
			return ErrorCode.wrong_order_id;
		}

		string signature = Payload_SFSObject.GetUtfString ("signature");
		if(string.IsNullOrEmpty(signature)){
			return ErrorCode.empty_signature;
		}
		return ErrorCode.none;
	}
}
