/*
 * Logs a Facebook purchase for an item ID, using the matching payment product's price and
 * currency, plus the player's level, name and tag when SmartFoxConnection reports a connection.
 */
using System.Collections.Generic;
using Facebook.Unity;

public class FacebookPurchaseTracking
{
    public FacebookPurchaseTracking()
	{
    }

    public void _tracking(string itemId)
    {
        var payment = LanvonoPaymentController.getIns().getPaymentProduct(itemId);
        // An unknown item ID gives null here, and then nothing is logged.
        if (payment != null)
        {
            var parameters = new Dictionary<string, object>();

            if (SmartFoxConnection.isConnected)
            {
                parameters.Add("level", SmartFoxConnection.playerLevel);
                parameters.Add("name", SmartFoxConnection.nickname);
                parameters.Add("playerTag", SmartFoxConnection.playerTag);
            }
            parameters.Add("itemId", itemId);
            FB.LogPurchase((float)payment.localizedPrice, payment.isoCurrencyCode, parameters);
        }
    }
}
