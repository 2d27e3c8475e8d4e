/*
 * Sends analytics events through Fabric Answers. Most methods build a string-to-object attribute
 * dictionary and log it with Answers.LogCustom under a constant or literal event name. Purchases,
 * logins and sign-ups go through LogPurchase, LogLogin and LogSignUp instead. The payment and
 * Android billing methods add a player tag only while SmartFoxConnection reports a connection, so
 * the same event can arrive with or without it. The class keeps no state, and its methods need no
 * call order.
 */
using UnityEngine;

using Fabric.Answers;

public class FabricTracking {

	/// <summary>
	/// These values are sent unchanged as event names, so editing a value changes what the
	/// dashboard receives. Renaming a constant changes nothing there.
	/// </summary>
	public const string UNLOCK_SPELL_ERROR = "unlock_spell_error";
	public const string ACHIEVEMENT_HANDLE_NOTIFY_ERROR = "achievement_handle_notify_error";
	public const string BATTLE_SPELL_ERROR = "battle_spell_error";
	public const string BATTLE_CONSTANT_ERROR = "battle_constant_error";

	public const string MISSING_MASTER_DATA = "missing_master_data";

	/// <summary>
	/// Cancel and failure events share this name and are told apart only by their "reason"
	/// attribute.
	/// </summary>
	public const string PAYMENT_ERROR = "Purchase_Fail";
	/// <summary>
	/// The invalid order id, empty purchase token and empty payload checks all share this name and
	/// differ in their "type" attribute.
	/// </summary>
	public const string ADNROID_INVALID_PAYMENT = "android_invalid_payment";
	public const string RESEND_PAYMENT = "resend_payment";

	public const string BUY_FOOD_BY_DIAMOND = "buy_food_by_diamond";
	public const string TRACKING_BUILDING_SLOW_MESSAGE = "tracking_building_slow_message";
	public const string TRACKING_BUILDING_SENDFINISHUPGRADE = "tracking_building_send_finish_upgrade";

	public static void trackingUnlockSpellError(int spell_id){
		var attributes = new System.Collections.Generic.Dictionary<string, object> {
			{ "spell_id", spell_id},
		};
		Answers.LogCustom(UNLOCK_SPELL_ERROR, attributes);
	}

	public static void trackingAchievementNotifyError(int achievement_id){
		var attributes = new System.Collections.Generic.Dictionary<string, object> {
			{ "achievement_id", achievement_id},
		};
		Answers.LogCustom(ACHIEVEMENT_HANDLE_NOTIFY_ERROR, attributes);
	}

	/// <summary>
	/// The spell id is sent under the key "error_id", not "spell_id" as the unlock event uses, so
	/// queries must use that key.
	/// </summary>
	public static void trackingBattleSpellError(int spell_id){
		var attributes = new System.Collections.Generic.Dictionary<string, object> {
			{ "error_id", spell_id},
		};
		Answers.LogCustom(BATTLE_SPELL_ERROR, attributes);
	}

	public static void trackingBattleConstantFile(string missingKey){
		var attributes = new System.Collections.Generic.Dictionary<string, object> {
			{ "missing_key", missingKey},
		};
		Answers.LogCustom(BATTLE_CONSTANT_ERROR, attributes);
	}

	/// <summary>
	/// Uses the enum member name from ToString as the "file" value, so both overloads send the same
	/// event shape.
	/// </summary>
	public static void missingMasterData(MasterDataFiles file){
		missingMasterData (file.ToString ());
	}

	public static void missingMasterData(string file){
		var attributes = new System.Collections.Generic.Dictionary<string, object> {
			{ "file", file},
		};
		Answers.LogCustom(MISSING_MASTER_DATA, attributes);
	}

	/// <summary>
	/// The price is cast from product.priceValue to decimal. The call passes success as true, the
	/// product name as item name, no item type, and the product id as item id. login_type is always
	/// attached.
	/// </summary>
	public static void trackingPaymentOK(Sdkbox.Product product){

		var attributes = new System.Collections.Generic.Dictionary<string, object> ();
		if ( SmartFoxConnection.isConnected ) {

			// This key is added only while connected, so some events lack it.
			attributes.Add ("playerTag", SmartFoxConnection.playerTag);
		}

		attributes.Add ("login_type", RuntimeCenterData.loginType);
		Answers.LogPurchase ((decimal)product.priceValue, product.currencyCode, true, product.name, null, product.id,  attributes);
	}

	public static void trackingPaymentCancel(Sdkbox.Product product){
		var attributes = new System.Collections.Generic.Dictionary<string, object> {
			{ "id", product.id},
			{ "reason", "cancel"}
		};

		if ( SmartFoxConnection.isConnected ) {

			attributes.Add ("playerTag", SmartFoxConnection.playerTag);
		}


		Answers.LogCustom(PAYMENT_ERROR, attributes);
	}

	public static void trackingPaymentFailure(Sdkbox.Product product){
		var attributes = new System.Collections.Generic.Dictionary<string, object> {
			{ "id", product.id},
			{ "reason", "failure"}
		};

		if ( SmartFoxConnection.isConnected ) {

			attributes.Add ("playerTag", SmartFoxConnection.playerTag);
		}

		Answers.LogCustom(PAYMENT_ERROR, attributes);
	}

	public static void trackingAndroidInvalidOrderId(){
		var attributes = new System.Collections.Generic.Dictionary<string, object> {
			{ "type", "wrong_order_id"}
		};

		if ( SmartFoxConnection.isConnected ) {

			attributes.Add ("playerTag", SmartFoxConnection.playerTag);
		}

		Answers.LogCustom(ADNROID_INVALID_PAYMENT, attributes);
	}

	public static void trackingAndroidEmptyPurchaseToken(){
		var attributes = new System.Collections.Generic.Dictionary<string, object> {
			{ "type", "empty_purchase_token"}
		};

		if ( SmartFoxConnection.isConnected ) {

			attributes.Add ("playerTag", SmartFoxConnection.playerTag);
		}

		Answers.LogCustom(ADNROID_INVALID_PAYMENT, attributes);
	}

	public static void trackingAndroidEmptyPayload(){
		var attributes = new System.Collections.Generic.Dictionary<string, object> {
			{ "type", "empty_payload"}
		};

		if ( SmartFoxConnection.isConnected ) {

			attributes.Add ("playerTag", SmartFoxConnection.playerTag);
		}

		Answers.LogCustom(ADNROID_INVALID_PAYMENT, attributes);
	}

	public static void trackingResendAndroidInAppPayment(){
		var attributes = new System.Collections.Generic.Dictionary<string, object> {
			{ "type", "google"}
		};
		if ( SmartFoxConnection.isConnected ) {

			attributes.Add ("playerTag", SmartFoxConnection.playerTag);
		}

		Answers.LogCustom(RESEND_PAYMENT, attributes);

	}

	/// <summary>
	/// The value is the enum name of Application.systemLanguage, for example "English". The event
	/// name is a literal, not one of the constants.
	/// </summary>
	public static void trackingUserLanguage(){
		var attributes = new System.Collections.Generic.Dictionary<string, object> {
			{ "language", Application.systemLanguage.ToString()}
		};
		Answers.LogCustom("language", attributes);
	
	}

	public static void trackingOpenShop(){
		// Passing null sends the event with no attributes.
		Answers.LogCustom("open_shop", null);
	}

	public static void trackingLoginError(int errorCode){
		string user_id = PreferenceManager.getUserId ();

		string lastLoginType = PreferenceManager.getLoginType ();


		// Nothing is logged when no user id is stored.
		if (!string.IsNullOrEmpty (user_id)) {
			// The id and error code are joined with a space: user id "abc" with code 28 gives "abc
			// 28".
			var attributes = new System.Collections.Generic.Dictionary<string, object> {
				{ "player_tag", user_id + " " + errorCode},
			};

			// last_login_type is set only when a non-empty login type was saved.
			if (!string.IsNullOrEmpty (lastLoginType)) {
				attributes ["last_login_type"] = lastLoginType;
			}

			Answers.LogCustom ("login_error", attributes);
		}
	}

	public static void trackingLoginOK(string loginType){
		Answers.LogLogin (loginType, true, null);
	}

	public static void trackingNewUser(string loginType){
		Answers.LogSignUp (loginType, true, null);
	}
	public static void trackingBuyFoodByDiamond(){
		// The empty dictionary means this event carries no attributes, like the null passed
		// elsewhere.
		var attributes = new System.Collections.Generic.Dictionary<string, object> {
		};
		Answers.LogCustom (BUY_FOOD_BY_DIAMOND, attributes);

	}
	public static void trackingBuildingSlowMessage(){
		// The app version is attached so reports of this message can be grouped by build.
		var attributes = new System.Collections.Generic.Dictionary<string, object> {
			{ "language", Application.systemLanguage.ToString()},
			{"version_code",Application.version}
		};
		Answers.LogCustom(TRACKING_BUILDING_SLOW_MESSAGE,attributes);
	}
	public static void trackingBuildingSendFinishUpgrade(){
		Answers.LogCustom (TRACKING_BUILDING_SENDFINISHUPGRADE, null);
	}


}
