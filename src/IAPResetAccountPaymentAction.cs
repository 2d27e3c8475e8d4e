using UnityEngine;
using UnityEngine.Purchasing;
using Sfs2X.Entities.Data;

/*this class will be used when user buy reset account in IAP */
public class IAPResetAccountPaymentAction:BaseIAPPaymentAction
{

	public IAPResetAccountPaymentAction(PaymentProduct _paymentProduct):base(_paymentProduct){
	}

}
