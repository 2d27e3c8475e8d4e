/*
 * Builds a purchase event from an item id. It records the raw id and player level, plus the
 * method, type and last id that PaymentIDParser extracts from it.
 */
using Sfs2X.Entities.Data;
using System.Collections.Generic;
using UnityEngine.Analytics;

public class UAIAPTracking : UABaseCustomTracking{
	public UAIAPTracking(string itemId){
		this.customEventName = "LANVONO_Purchase";
		PaymentIDParser idParser = new PaymentIDParser(itemId);

		eventData = new Dictionary<string, object>();
		eventData.Add("id", itemId);
		eventData.Add("lv", SmartFoxConnection.playerLevel);
		eventData.Add("method", idParser.paymentMethod);
		eventData.Add("type", idParser.paymentType);
		eventData.Add("last_id", idParser.lastId);
	}
}
