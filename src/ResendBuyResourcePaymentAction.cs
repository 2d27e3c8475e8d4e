using UnityEngine;
using UnityEngine.Purchasing;
using Sfs2X.Entities.Data;


/*This class will be used when user buy resource (gold or food)  in IAP */
public class ResendBuyResourcePaymentAction:BaseIAPPaymentAction
{
	public ResendBuyResourcePaymentAction(PaymentProduct p):base(p)
	{
	}
}
