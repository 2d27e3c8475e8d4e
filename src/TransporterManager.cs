/*
 * Maps transporter ids to type codes and names. The type is the id divided by ten with integer
 * truncation, so id 415 gives type 41, which reads "AirshipGold" as a key and "Airship Gold" for
 * display; unknown types give an empty key or "Unknown".
 */
using UnityEngine;

public class TransporterManager {

	public static string getTransporterTypeName(int type)
	{
		switch (type)
		{
		case 41: return "AirshipGold";
		case 42: return "AirshipFood";
		case 43: return "ExpeditionShip";
		case 44: return "CampaignShip";
		case 52: return "Catapult";
		case 22: return "MerchantShip";
		default: return string.Empty;
		}
	}

	public static int getTransporterType(int id){
		return id / 10;
	}

	public static string getTransporterName(int type){
		switch (type)
		{
		case 41: return "Airship Gold";
		case 42: return "Airship Food";
		case 43: return "Expedition Ship";
		case 44: return "Campaign Ship";
		case 52: return "Catapult";
		case 22: return "Merchant Ship";
		default: return "Unknown";
		}
	}
}
