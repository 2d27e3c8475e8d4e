/*
 * Splits a store product id into payment method, payment type and numeric id after removing the
 * bundle id prefix.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class PaymentIDParser
{

	string[] octest;

	public PaymentIDParser(string id){
		this.id = id;
		removedBundleId = id.Replace (ClientInfo.getIns().bundleId+".", string.Empty );

		// With bundle id B, "B.gp.gold.3" becomes "gp.gold.3", giving method gp, type gold and
		// lastId 3; a two-part id such as "gp.5" is treated as diamond with lastId 5. Other part
		// counts give "null" and -1, and a non-numeric last part makes int.Parse throw.
		octest = removedBundleId.Split ('.');

		if (octest == null) {
			paymentMethod = "null";
			paymentType = "null";
			lastId = -1;
		} else if (octest.Length == 2) {
			
			paymentMethod = octest[0];
			paymentType = "diamond";
			lastId =int.Parse( octest[1] );

		}else if(octest.Length == 3){

			paymentMethod = octest[0];
			paymentType = octest[1];
			lastId =int.Parse( octest[2] );
		}else {

			paymentMethod = "null";
			paymentType = "null";
			lastId = -1;
		}
	}


	public string id {get;private set;}
	public string removedBundleId{get;private set;}


	public string paymentMethod{get;private set;}
	public string paymentType{get;private set;}
	public int lastId{get;private set;}


	public void logObject()
	{
	}

	public override string ToString()
	{
		return string.Format ("[PaymentIDParser: paymentMethod={0}, paymentType={1}, lastId={2}]", paymentMethod, paymentType, lastId);
	}
}
