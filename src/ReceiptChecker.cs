/*
 * Base receipt check that accepts every receipt; subclasses override check with store-specific
 * rules.
 */
using System.Security.Cryptography;



public class ReceiptChecker {
	public ReceiptChecker(string receipt){
		this.receipt = receipt;
	}

	public string receipt{ get; private set;}

	public virtual ErrorCode check(){
		return ErrorCode.none;
	}

	public enum ErrorCode{
		none,
		wrong_order_id,
		empty_signature,
		empty_payload
	}


}
