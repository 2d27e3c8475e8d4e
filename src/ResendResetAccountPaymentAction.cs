using UnityEngine;
using UnityEngine.Purchasing;
using Sfs2X.Entities.Data;



/*this class will be used when a reset account purchase in IAP is resent */
public class ResendResetAccountPaymentAction:BaseIAPPaymentAction
{

	public ResendResetAccountPaymentAction(PaymentProduct p):base(p)
	{

	}

}
