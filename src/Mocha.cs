/*
 * Builds analytics events and sends them through Fabric Answers. Most classes derive from
 * BaseTrackingAdapter and supply only an event name through key and an attribute map through dic.
 * LoginTracking and PurcharseSuccessTracking instead override _tracking to call a dedicated
 * Answers method. The classes that do not derive from the adapter are singletons or static helpers
 * that log directly; they keep per-session counters in fields and per-day or per-level history in
 * PreferenceManager. Player level, tag and connection state are read from SmartFoxConnection and
 * UserController each time a map is built, not when the object is created.
 */
using System;
using System.Collections.Generic;
using Fabric.Answers;
using Sfs2X.Entities.Data;
using UnityEngine;

/// <summary>
/// Counts battles in the current session and reports them to Answers, bucketed in pairs under the
/// player's level; it is reached only through the lazily created instance.
/// </summary>
public class BattleCountUserLevelPerSession
{
	private static BattleCountUserLevelPerSession ins;
	
	private int countBattle;
	/// <summary>
	/// Holds -1 after OnConnectionLost, which tells tracking to read the level again; otherwise it
	/// holds the level read at creation or at the first tracking call after a reset.
	/// </summary>
	private int userLevel;

	private BattleCountUserLevelPerSession()
	{
		userLevel = SmartFoxConnection.playerLevel;
		countBattle = 0;
	}

	public static BattleCountUserLevelPerSession instance
	{
		get
		{
			if (ins == null)
			{
				ins = new BattleCountUserLevelPerSession();
			}

			return ins;
		}
	}

	/// <summary>
	/// Call once per battle. The count grows on every call, but an event is sent only when the
	/// level is positive, so battles played before the level is known still count toward later
	/// buckets.
	/// </summary>
	public void tracking()
	{
		countBattle++;
		if (userLevel == -1)
		{
			userLevel = SmartFoxConnection.playerLevel;
		}

		if (userLevel > 0)
		{
			// Integer halving pairs battle counts: on the 5th battle 5 / 2 = 2, so the value sent
			// is "4-5", and the 4th battle sends the same "4-5".
			int countBattle_Div2 = countBattle / 2;
			Dictionary<string, object> dic = new Dictionary<string, object>();
			dic.Add("User_Level_" + userLevel, string.Format("{0}-{1}", countBattle_Div2 * 2, countBattle_Div2 * 2 + 1));
			Answers.LogCustom("Battle_Count_User_Level_Per_Session", dic);
			// Also sends the raw, unbucketed count through UAUserBattleCountTracking.
			new UAUserBattleCountTracking(userLevel, countBattle).track();
		}
	}

	/// <summary>
	/// Resets the session so the next tracking call starts counting from 1 and reloads the player
	/// level.
	/// </summary>
	public void OnConnectionLost()
	{
		countBattle = 0;
		userLevel = -1;
	}

	/// <summary>
	/// Static bucketing that uses the same pairing as tracking, but caps any result whose half
	/// exceeds 10: 7 gives 3 and "6-7", while 22 gives 11 and "19-20".
	/// </summary>
	public static string getRange(int battleCount)
	{
		string battleFrom;
		string battleTo;
		int battleCount_Div2 = battleCount / 2;
		if (battleCount_Div2 > 10)
		{
			battleFrom = 19.ToString();
			battleTo = 20.ToString();
		}
		else
		{
			battleFrom = (battleCount_Div2 * 2).ToString();
			battleTo = (battleCount_Div2 * 2 + 1).ToString();
		}

		return string.Format("{0}-{1}", battleFrom, battleTo);
	}
}

/// <summary>
/// Reports the id of a rune that caused a battle error.
/// </summary>
public class BattleRuneErrorTracking : BaseTrackingAdapter
{
	private string idRune;

	public BattleRuneErrorTracking(string idRune)
	{
		this.idRune = idRune;
	}

	public override string key
	{
		get { return "battle_rune_error"; }
	}

	public override Dictionary<string, object> dic
	{
		get { return new Dictionary<string, object>{{"id", idRune}}; }
	}
}

/// <summary>
/// Reports the diamond cost under the event "Reinforce_all_by_diamond", which ReinforceByDiamond
/// also uses with the same attribute shape.
/// </summary>
public class BoostReinforceTracking : BaseTrackingAdapter
{
	private int diamond;

	public BoostReinforceTracking(int diamond)
	{
		this.diamond = diamond;
	}

	public override Dictionary<string, object> dic
	{
		get { return new Dictionary<string, object>{{"Diamond", diamond.ToString()}}; }
	}

	public override string key
	{
		get { return "Reinforce_all_by_diamond"; }
	}
}

/// <summary>
/// Builds a map whose key is the current player's name and whose value is the fixed text
/// "player_tag". Reading dic calls SmartFoxConnection.getMe(), so a player object must be
/// available.
/// </summary>
public class BuildingNotContainHQTracking : BaseTrackingAdapter
{
	public BuildingNotContainHQTracking()
	{
	}

	public override string key
	{
		get { return "mybuilding_notcontain_HQ"; }
	}

	public override Dictionary<string, object> dic
	{
		get
		{
			return new Dictionary<string, object>
			{
				{
					SmartFoxConnection.getMe().Name, "player_tag"
				}
			};
		}
	}
}

/// <summary>
/// Sends the event name with an empty attribute map.
/// </summary>
public class BuildingSendFinishUpgradeTracking : BaseTrackingAdapter
{
    public BuildingSendFinishUpgradeTracking()
    {
    }

    public override string key
    {
        get { return "tracking_building_send_finish_upgrade"; }
    }

    public override Dictionary<string, object> dic
    {
        get
        {
            var dic = new Dictionary<string, object>();
            return dic;
        }
    }
}

/// <summary>
/// Attaches the device's system language and the application version string to the event.
/// </summary>
public class BuildingSlowMessageTracking : BaseTrackingAdapter
{
    public BuildingSlowMessageTracking()
    {
    }

    public override string key
    {
        get { return "tracking_building_slow_message"; }
    }

    public override Dictionary<string, object> dic
    {
        get
        {
            return new Dictionary<string, object>
            {
                {
                    "language", Application.systemLanguage.ToString()
                },
                {
                    "version_code", Application.version
                }
            };
        }
    }
}

/// <summary>
/// Reports the diamond cost of a cloud purchase, sent as a string.
/// </summary>
public class BuyCloudByDiamondTracking : BaseTrackingAdapter
{
	private int diamond;

	public BuyCloudByDiamondTracking(int diamond)
	{
		this.diamond = diamond;
	}

	public override Dictionary<string, object> dic
	{
		get { return new Dictionary<string, object>{{"Diamond", diamond.ToString()}}; }
	}

	public override string key
	{
		get { return "Buy_Cloud_By_Diamond"; }
	}
}

/// <summary>
/// Sends the event name with an empty attribute map.
/// </summary>
public class BuyFoodByDiamondTracking : BaseTrackingAdapter
{
    public BuyFoodByDiamondTracking()
    {
    }

    public override string key
    {
        get { return "buy_food_by_diamond"; }
    }

    public override Dictionary<string, object> dic
    {
        get
        {
            var dic = new Dictionary<string,object>();
            return dic;
        }
    }
}

/// <summary>
/// Reports a shop purchase as a single pair whose value is the product's localized title.
/// </summary>
public class BuyItemByDiamondTracking : BaseTrackingAdapter
{
	private PaymentProduct product;

	public BuyItemByDiamondTracking(PaymentProduct product)
	{
		this.product = product;
	}

	public override Dictionary<string, object> dic
	{
		get
		{
			Dictionary<string, object> dic = new Dictionary<string, object>();
			// Boost-battle-reward, food and gold purchases share the key "Buy_Resource"; any other
			// payment function uses its own enum name as the key.
			if (product.paymentFunction == PaymentFunction.BOOST_BATTLE_REWARD ||
			    product.paymentFunction == PaymentFunction.BUY_FOOD ||
			    product.paymentFunction == PaymentFunction.BUY_GOLD)
			{
				dic.Add("Buy_Resource", product.localizedTitle);
			}
			else
			{
				dic.Add(product.paymentFunction.ToString(), product.localizedTitle);
			}

			return dic;
		}
	}

	public override string key
	{
		get { return "Buy_Shop_Tracking"; }
	}
}

/// <summary>
/// Reports a chest action: the enum name becomes the attribute key and the item id becomes its
/// value, e.g. {"OpenChest": itemId}.
/// </summary>
public class ChestEventTracking : BaseTrackingAdapter
{
	public enum ChestEventType
	{
		OpenChest,
		BuyChest
	}

	private string type;
	private string itemId;


	public ChestEventTracking(ChestEventType type, string itemId)
	{
		this.type = type.ToString();
		this.itemId = itemId;
	}

	public override string key
	{
		get { return "chest_event"; }
	}

	public override Dictionary<string, object> dic
	{
		get { return new Dictionary<string, object> {{type, itemId}}; }
	}
}

/// <summary>
/// Reports the puzzle id, converted to a string, under "PuzzleID".
/// </summary>
public class ClickYoutubeTracking : BaseTrackingAdapter
{
	private int puzzleID;

	public ClickYoutubeTracking(int puzzleID)
	{
		this.puzzleID = puzzleID;
	}

	public override Dictionary<string, object> dic
	{
		get { return new Dictionary<string, object>{{"PuzzleID", puzzleID.ToString()}};}
	}

	public override string key
	{
		get { return "Watch_Youtube_Tracking"; }
	}
}

/// <summary>
/// Reports a building error text under "err".
/// </summary>
public class CollarBuildingErrorTracking : BaseTrackingAdapter
{
    private string error;

    public CollarBuildingErrorTracking(string error)
    {
        this.error = error;
    }

    public override Dictionary<string, object> dic
    {
        get
        {
            var data = new Dictionary<string, object>();
            data.Add("err", error);
            return data;
        }
    }

    public override string key
    {
        get { return "collar_building_err"; }
    }
}

/// <summary>
/// Forwards a server event: the event name is used directly as the key, and every entry of the SFS
/// object becomes an attribute.
/// </summary>
public class EventSmartFoxTracking : BaseTrackingAdapter
{
	private string eventName;
	private ISFSObject attributes;

	public EventSmartFoxTracking(string eventName,ISFSObject attributes)
	{
		this.eventName = eventName;
		this.attributes = attributes;
	}

	public override string key
	{
		get { return eventName; }
	}

	public override Dictionary<string, object> dic
	{
		get
		{
			// Keys come from GetKeys, so each appears once and Add cannot meet a duplicate; each
			// value is the unwrapped Data of its SFS entry rather than the wrapper object.
			var keys = attributes.GetKeys();

			Dictionary<string, object> dicTemp = new Dictionary<string, object>();
			for (int i = 0; i < keys.Length; i++)
			{
				dicTemp.Add(keys[i], attributes.GetData(keys[i]).Data);
			}

			return dicTemp;
		}
	}
}

/// <summary>
/// Reports a guest session per platform by folding the enum name into the event name, e.g.
/// "guest_on_ios"; the map is empty.
/// </summary>
public class GuestPlatformTracking : BaseTrackingAdapter
{
    public enum Type
    {
        android,
        ios
    }

    private string platform;
    
    public GuestPlatformTracking(Type type)
    {
	    platform = type.ToString();
    }

    public override string key
    {
        get { return "guest_on_" + platform; }
    }

    public override Dictionary<string, object> dic
    {
        get
        {
            var dic = new Dictionary<string, object>();
            return dic; }
    }
}

/// <summary>
/// Reports the diamond cost of a hero boost; unlike most classes here, the value is sent as an int.
/// </summary>
public class HeroBoostTracking : BaseTrackingAdapter
{
	private int diamond;
	private int level;

	public HeroBoostTracking(int diamond)
	{
		this.diamond = diamond;
	}

	public override Dictionary<string, object> dic
	{
		get {return new Dictionary<string, object>{{"Diamond", diamond}};}
	}

	public override string key
	{
		get { return "Boost_Hero"; }
	}
}

/// <summary>
/// Reports the diamond cost and item id of an instant hero action, both as ints.
/// </summary>
public class HeroInstantTracking : BaseTrackingAdapter
{
	private int diamond;
	private int itemId;
	private int level;

	public HeroInstantTracking(int diamond, int itemId)
	{
		this.diamond = diamond;
		this.itemId = itemId;
	}

	public override Dictionary<string, object> dic
	{
		get {return new Dictionary<string, object>{{"Diamond", diamond}, {"ItemId_", itemId}};}
	}

	public override string key
	{
		get { return "Instant_Hero"; }
	}
}

/// <summary>
/// Sends the device's system language under "language".
/// </summary>
public class LanguageTracking : BaseTrackingAdapter
{

    public LanguageTracking()
    {
    }

    public override string key
    {
        get { return "language"; }
    }

    public override Dictionary<string, object> dic
    {
        get
        {
            return new Dictionary<string, object>
            {
                {"language", Application.systemLanguage.ToString()}
            };
        }
    }
}

/// <summary>
/// Sends the login count under the player's level at most once per instance: isTracking is set
/// before logging and is never cleared.
/// </summary>
public class LoginCountPerUserLevel
{
	private static LoginCountPerUserLevel ins;

	private bool isTracking;
	
	private LoginCountPerUserLevel()
	{
	
	}

	public static LoginCountPerUserLevel instance
	{
		get
		{
			if (ins == null)
			{
				ins = new LoginCountPerUserLevel();
			}

			return ins;
		}
	}

	public void track()
	{
		if (!isTracking)
		{
			isTracking = true;
			var userLevel = SmartFoxConnection.playerLevel;
			int countLogin = PreferenceManager.getCountLogin();
			// The stored count is capped at 10 only in the value sent, so every count above 10 is
			// reported as "10".
			if (countLogin > 10)
			{
				countLogin = 10;
			}
			
			Dictionary<string, object> attributes = new Dictionary<string, object>();
			attributes.Add("User_Level_" + userLevel, countLogin.ToString());
			Answers.LogCustom("Login_Count_Per_User_Level", attributes);
		}
	}
}

/// <summary>
/// The player tag and last login type are read from preferences when the object is constructed, not
/// when it is tracked.
/// </summary>
public class LoginErrorTracking : BaseTrackingAdapter
{
	private string playerTag;
	private string lastLoginType;
	private int errorCode;

	public LoginErrorTracking(int errorCode)
	{
		playerTag = PreferenceManager.getPlayerTag();
		lastLoginType = PreferenceManager.getLoginType();
		this.errorCode = errorCode;
	}

	public override string key
	{
		get { return "login_error"; }
	}

	public override Dictionary<string, object> dic
	{
		get
		{
			Dictionary<string, object> attributes = new Dictionary<string, object>();
			// With no stored player tag the map is empty. The error code is attached to the tag
			// value, e.g. "tag 42", and the login type is added only when a tag exists.
			if (!string.IsNullOrEmpty(playerTag))
			{
				attributes.Add("player_tag", playerTag + " " + errorCode);
				if (!string.IsNullOrEmpty(lastLoginType))
				{
					attributes.Add("last_login_type", lastLoginType);
				}
			}

			return attributes;
		}
	}
}

/// <summary>
/// Key is empty because _tracking sends this through Answers.LogLogin instead of a custom event.
/// </summary>
public class LoginTracking : BaseTrackingAdapter
{
	private string loginType;

	public LoginTracking(string loginType)
	{
		this.loginType = loginType;
	}

	public override string key
	{
		get { return string.Empty; }
	}

	/// <summary>
	/// Reading dic has side effects: each read increments and saves the stored daily login count,
	/// so it should be read once per login.
	/// </summary>
	public override Dictionary<string, object> dic
	{
		get
		{
			int countLogin = PreferenceManager.getCountLogin();
			countLogin++;
			int dateLogin = PreferenceManager.getDateLogin();
			// Only the day of the month is compared. With a saved day of 14 and a count of 3, a
			// login on the 14th gives 4, and a login on the 15th resets the count to 1.
			if (DateTime.Now.Day != dateLogin)
			{
				countLogin = 1;
			}

			PreferenceManager.saveDateLogin(DateTime.Now.Day);
			PreferenceManager.saveCountLogin(countLogin);
			// The cap is applied after saving, so the stored count keeps growing while the
			// reported value stops at 10.
			if (countLogin > 10)
			{
				countLogin = 10;
			}

			// The first key is the invariant "AM" or "PM" designator and its value is the 24-hour
			// hour, e.g. "PM": 15.
			return new Dictionary<string, object>()
			{
				{DateTime.Now.ToString("tt", System.Globalization.CultureInfo.InvariantCulture), DateTime.Now.Hour},
				{"login_count", countLogin},
				{"login_count_string", countLogin.ToString()}
			};
		}
	}


	protected override void _tracking()
	{
		Answers.LogLogin(loginType, true, dic);
	}
}

/// <summary>
/// Reports the name of a master-data file that could not be found.
/// </summary>
public class MissingMasterDataTracking : BaseTrackingAdapter
{
    private string file;


    public MissingMasterDataTracking(string file)
    {
        this.file = file;
    }

    public override string key
    {
        get { return "missing_master_data"; }
    }

    public override Dictionary<string, object> dic
    {
        get { return new Dictionary<string, object>{{"file", file}}; }
    }
}

/// <summary>
/// Reports which part of a network message was null, using the enum name under "err".
/// </summary>
public class NetworkErrorTracking : BaseTrackingAdapter
{
    public enum Type
    {
        event_null,
        params_null,
        cmd_null,
        object_null
    }

    private string type;

    public NetworkErrorTracking(Type type)
    {
        this.type = type.ToString();
    }

    public override string key
    {
        get { return "network_err"; }
    }

    public override Dictionary<string, object> dic
    {
        get { return new Dictionary<string, object>{{"err", type}}; }
    }
}

/// <summary>
/// Sends each first-session funnel stage for a new user to the "New_User_Funnel" event once per
/// instance; stages are sent only after trackingNewUser has marked the session as new.
/// </summary>
public class NewUserFunnelTracking
{
	private string eventName = "New_User_Funnel";
	private bool isNewUser;

	/// <summary>
	/// For the scene stages, 0 means not sent yet and 1 means sent; the UserLevel entry instead
	/// holds the highest level already reported.
	/// </summary>
	private Dictionary<string,int> userFunnel;

	private static NewUserFunnelTracking ins;

	private NewUserFunnelTracking()
	{
		userFunnel = new Dictionary<string, int>();
		userFunnel.Add(KEYs.SignUp,0);
		userFunnel.Add(KEYs.HomeScene,0);
		userFunnel.Add(KEYs.WorldMap,0);
		userFunnel.Add(KEYs.BattleScene,0);
		userFunnel.Add(KEYs.UserLevel,0);
		userFunnel.Add(KEYs.BuyDiamond,0);
	}

	public static NewUserFunnelTracking instance
	{
		get
		{
			if (ins == null)
			{
				ins = new NewUserFunnelTracking();
			}

			return ins;
		}
	}

	/// <summary>
	/// Indexes the map directly, so it works only for keys added in the constructor; any other key
	/// throws.
	/// </summary>
	private bool canTracking(string key)
	{
		return userFunnel[key] == 0;
	}

	/// <summary>
	/// Logs the sign-up and sets the flag that every other funnel method checks first; nothing here
	/// clears it.
	/// </summary>
	public void trackingNewUser(string loginType)
	{
		isNewUser = true;
		Answers.LogSignUp(loginType, true, null);
	}

	public void trackingHomeScene()
	{
		if (isNewUser && userFunnel[KEYs.HomeScene] == 0 && canTracking(KEYs.HomeScene))
		{
			tracking(KEYs.HomeScene);
			userFunnel[KEYs.HomeScene] = 1;
		}
	}

	public void trackingWorldMap()
	{
		if (isNewUser && userFunnel[KEYs.WorldMap] == 0 && canTracking(KEYs.WorldMap))
		{
			tracking(KEYs.WorldMap);
			userFunnel[KEYs.WorldMap] = 1;
		}
	}

	public void trackingBattleScene()
	{
		if (isNewUser && userFunnel[KEYs.BattleScene] == 0 && canTracking(KEYs.BattleScene))
		{
			tracking(KEYs.BattleScene);
			userFunnel[KEYs.BattleScene] = 1;
		}
	}

	/// <summary>
	/// Sends an event only when the level rises above the last one reported. Level 23 gives
	/// tempLevel 3 and the pair "UserLevel_3": "23".
	/// </summary>
	public void trackingUserLevel()
	{
		if (isNewUser)
		{
			var userLevel = SmartFoxConnection.playerLevel;
			if (userFunnel[KEYs.UserLevel] < userLevel)
			{
				userFunnel[KEYs.UserLevel] = userLevel;
				var tempLevel = userLevel % 10;
				Dictionary<string, object> attributes = new Dictionary<string, object>();
				attributes.Add("UserLevel_" + tempLevel, userLevel.ToString());
				Answers.LogCustom(eventName, attributes);
			}
		}
	}

	/// <summary>
	/// Sends the product id on every call. When connected, it also adds the level computed from XP,
	/// bucketed by its last digit, e.g. level 12 gives "InApp_Level_2": "12".
	/// </summary>
	public void trackingBuyDiamond(string id)
	{
		if (isNewUser)
		{
			Dictionary<string, object> attributes = new Dictionary<string, object>();
			attributes.Add("New_User_InApp", id);			
			
			if (SmartFoxConnection.isConnected)
			{
				var userLevel = UserController.convert2Lv(UserController.getUserXP(SmartFoxConnection.getMe()));
				var tempLevel = userLevel % 10;
				attributes.Add("InApp_Level_" + tempLevel, userLevel.ToString());
			}
			
			Answers.LogCustom(eventName, attributes);
		}
	}

	/// <summary>
	/// Shared sender for the scene stages: it puts the stage name under "Funnel".
	/// </summary>
	private void tracking(string key)
	{
		Dictionary<string, object> attributes = new Dictionary<string, object>();
		attributes.Add("Funnel", key);
		Answers.LogCustom(eventName, attributes);
	}

	public class KEYs
	{
		public const string SignUp = "SignUp";
		public const string HomeScene = "HomeScene";
		public const string WorldMap = "WorldMap";
		public const string BattleScene = "BattleScene";
		public const string UserLevel = "UserLevel";
		public const string BuyDiamond = "BuyDiamond";
	}
}

/// <summary>
/// Reports a land with no black fortress, together with the current player's name; getMe() must
/// return a player when dic is read.
/// </summary>
public class NullBlackFortressTracking:BaseTrackingAdapter
{

	private int landId;

	public NullBlackFortressTracking(int landId)
	{
		this.landId = landId;
	}

	public override string key
	{
		get { return "null_black_fortress"; }
	}

	public override Dictionary<string, object> dic
	{
		get
		{
			return new Dictionary<string, object> {{"player_tag", SmartFoxConnection.getMe().Name},{"landid",landId}};
		}
	}
}

/// <summary>
/// Reports the remaining time in seconds as a long.
/// </summary>
public class OblivionTimeErrorTracking : BaseTrackingAdapter
{
    private long remainTimeInSecond;

    public OblivionTimeErrorTracking(long remainTimeInSecond)
    {
        this.remainTimeInSecond = remainTimeInSecond;
    }

    public override string key
    {
        get { return "OblivionTimeErrorTracking"; }
    }

    public override Dictionary<string, object> dic
    {
        get { return new Dictionary<string, object>{{"RemainTimeInSecond", remainTimeInSecond}}; }
    }
}

/// <summary>
/// Sends the event name with an empty attribute map.
/// </summary>
public class OneSignalUserNullTracking : BaseTrackingAdapter
{
    public OneSignalUserNullTracking()
    {
    }

    public override string key{ get { return "one_signal_user_null";}}

    public override Dictionary<string, object> dic
    {
        get
        {
            var dic = new Dictionary<string, object>{};
            return dic;
        }
    }
}

/// <summary>
/// Sends the event name with an empty attribute map.
/// </summary>
public class OpenPushNotificationTracking : BaseTrackingAdapter
{
    public OpenPushNotificationTracking()
    {
    }

    public override string key{ get{ return "open_push_notification_message";}}

    public override Dictionary<string, object> dic
    {
        get
        {
            var dic = new Dictionary<string, object>();
            return dic;
        }
    }
}

/// <summary>
/// Bypasses the key and dic path: both return placeholders, and _tracking sends the purchase
/// through Answers.LogPurchase.
/// </summary>
public class PurcharseSuccessTracking : BaseTrackingAdapter
{
	private PaymentProduct product;

	public PurcharseSuccessTracking(PaymentProduct product)
	{
		this.product = product;
	}

	public override string key
	{
		get{ return string.Empty;}
	}

	public override Dictionary<string, object> dic
	{
		get
		{
			return null;
		}
	}

	protected override void _tracking()
	{
		var attributes = new Dictionary<string, object>();
		// The player tag is added only when connected, but the level below is computed from
		// getMe() in either case.
		if (SmartFoxConnection.isConnected)
		{
			attributes.Add("playerTag", SmartFoxConnection.playerTag);
		}
		var userLevel = UserController.convert2Lv(UserController.getUserXP(SmartFoxConnection.getMe()));
		// The level is bucketed by its last digit, e.g. level 27 gives "user_level_7": "27".
		var tempUserLevel = userLevel % 10;
		
		attributes.Add("user_level_" + tempUserLevel, userLevel.ToString());
		attributes.Add("login_type", RuntimeCenterData.loginType);
		Answers.LogPurchase(product.localizedPrice, product.isoCurrencyCode, true, product.localizedTitle, product.paymentFunction.ToString(), product.id, attributes);
		// Also feeds the new-user funnel, which records the product id only if this session was
		// marked as new.
		NewUserFunnelTracking.instance.trackingBuyDiamond(product.id);
	}
}

/// <summary>
/// Reports a failed purchase. When connected, the reason is joined to the player tag in one value,
/// e.g. "tag : reason"; otherwise it goes under its own "reason" key.
/// </summary>
public class PurchaseFailTracking : BaseTrackingAdapter
{
    private string reasonFail;
    private string itemId;

    public PurchaseFailTracking(string itemId, string reasonFail)
    {
        this.itemId = itemId;
        this.reasonFail = reasonFail;
    }

    public override string key
    {
        get { return "Purchase_Fail "; }
    }

    public override Dictionary<string, object> dic
    {
        get
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("id", itemId);
            if (SmartFoxConnection.isConnected)
            {
                dic.Add("playerTag", SmartFoxConnection.playerTag + " : " + reasonFail);
            }
            else
            {
                dic.Add("reason", reasonFail);
            }

            return dic;
        }
    }
}

/// <summary>
/// Reports the number of reinforcements under the exact user level, with the event name bucketed to
/// the next multiple of ten.
/// </summary>
public class ReinforceAllTracking : BaseTrackingAdapter
{
	private int count;

	public ReinforceAllTracking(int reinforceCount)
	{
		count = reinforceCount;
	}

	public override Dictionary<string, object> dic
	{
		get
		{
			Dictionary<string, object> dic = new Dictionary<string, object>();
			// Nothing is added when disconnected, so the map can be empty.
			if (SmartFoxConnection.isConnected)
			{
				var userLevel = UserController.convert2Lv(UserController.getUserXP(SmartFoxConnection.getMe()));
				dic.Add(string.Format("User_Level_{0}", userLevel), count.ToString());
			}

			return dic;
		}
	}

	public override string key
	{
		get
		{
			// Stays 0 when the level is 0 or below, or when no i below 10 satisfies userLv < i*10,
			// which happens for levels 90 and up.
			int userLevel = 0;
			int userLv = UserController.convert2Lv(UserController.getUserXP(SmartFoxConnection.getMe()));
			if (userLv > 0)
			{
				for (int i = 0; i < 10; i++)
				{
					// The first multiple of ten above the level wins: level 25 fails at 0, 10 and
					// 20 and matches at 30, giving "Reinforce_All_Tracking_U30".
					if (userLv < i*10)
					{
						userLevel = i * 10;
						break;
					}
				}
			}
			return string.Format("Reinforce_All_Tracking_U{0}", userLevel);
		}
	}
}

/// <summary>
/// Uses the same event name and attribute shape as BoostReinforceTracking.
/// </summary>
public class ReinforceByDiamond : BaseTrackingAdapter
{
	private int diamond;

	public ReinforceByDiamond(int diamond)
	{
		this.diamond = diamond;
	}

	public override Dictionary<string, object> dic
	{
		get{ return new Dictionary<string, object> {{"Diamond", diamond.ToString()}};}
	}

	public override string key
	{
		get{ return "Reinforce_all_by_diamond";}
	}
}

/// <summary>
/// Reports how long reinforcement takes, as a range computed from the casualty data.
/// </summary>
public class ReinforcementTracking : BaseTrackingAdapter
{
	private ArmyCaculateReinforceTime timeCaculate;
	private ISFSObject casualty;

	public ReinforcementTracking(ISFSObject casualty)
	{
		this.casualty = casualty;
		// The calculator is built once from the casualty object, so dic reports the range for the
		// data given at construction.
		timeCaculate = new ArmyCaculateReinforceTime(casualty);
	}

	public override string key
	{
		get { return "Reinforcement"; }
	}

	public override Dictionary<string, object> dic
	{
		get
		{
			// The level is appended to "User_level" with no separator, e.g. "User_level12".
			return new Dictionary<string, object>
			{
				{
					"User_level" + SmartFoxConnection.playerLevel,
					timeCaculate.timeRange
				}
			};
		}
	}
}

public class Resend_PaymentTracking : BaseTrackingAdapter
{
	private string type;

	/// <summary>
	/// Maps the running platform to a label: "ios" for iPhone and "google" for Android; any other
	/// platform uses its enum name.
	/// </summary>
	public Resend_PaymentTracking()
	{
		if (Application.platform.Equals(RuntimePlatform.IPhonePlayer))
		{
			type = "ios";
		}
		else if (Application.platform.Equals(RuntimePlatform.Android))
		{
			type = "google";
		}
		else
		{
			type = Application.platform.ToString();
		}
	}

	public override string key
	{
		get { return "resend_payment"; }
	}

	public override Dictionary<string, object> dic
	{
		get
		{
			Dictionary<string, object> attributes = new Dictionary<string, object>();
			attributes.Add("type", type);
			// The player tag is added only when connected.
			if (SmartFoxConnection.isConnected)
			{
				attributes.Add("playerTag", SmartFoxConnection.playerTag);
			}

			return attributes;
		}
	}
}

/// <summary>
/// Reports a successful login retry with the platform name under "p".
/// </summary>
public class RetryLoginOKTracking : BaseTrackingAdapter
{
	public RetryLoginOKTracking()
	{

	}

	public override string key
	{
		get { return "retry_login_ok"; }
	}

	public override Dictionary<string, object> dic
	{
		get { return new Dictionary<string, object>{{"p", Application.platform.ToString()}}; }
	}
}

/// <summary>
/// Reports the diamond cost of a rune boost as an int.
/// </summary>
public class RuneBoostTracking : BaseTrackingAdapter
{
	private int diamond;

	public RuneBoostTracking(int diamond)
	{
		this.diamond = diamond;
	}

	public override Dictionary<string, object> dic
	{
		get {return new Dictionary<string, object>{{"Diamond", diamond}};}
	}

	public override string key
	{
		get { return "Boost_Rune"; }
	}
}	

/// <summary>
/// Reports a rune reuse: the diamond cost as a string and the rune id.
/// </summary>
public class RuneReuseTracking : BaseTrackingAdapter
{
	private int diamond;
	private string runeId;

	public RuneReuseTracking(int diamond, string runeId)
	{
		this.diamond = diamond;
		this.runeId = runeId;
	}

	public override Dictionary<string, object> dic
	{
		get {return new Dictionary<string, object>{{"Diamond", diamond.ToString()}, {"RuneId_", runeId}};}
	}

	public override string key
	{
		get { return "Reuse_Rune"; }
	}
}

/// <summary>
/// Reports a slow server response, using the action name as the attribute key with an empty value.
/// </summary>
public class SlowMessageTracking : BaseTrackingAdapter
{
	private string action;

	public SlowMessageTracking(string action)
	{
		this.action = action;
	}

	public override string key
	{
		get { return "slow_message"; }
	}

	public override Dictionary<string, object> dic
	{
		get
		{
			return new Dictionary<string, object> {{action, string.Empty}};
		}
	}
}

/// <summary>
/// Reports the diamond cost of starting a battle and the resource type's enum name.
/// </summary>
public class StartBattleByDiamondTracking : BaseTrackingAdapter
{
	private int diamond;
	private ResourceType resourceType;

	public StartBattleByDiamondTracking(int diamond, ResourceType resourceType)
	{
		this.diamond = diamond;
		this.resourceType = resourceType;
	}

	public override Dictionary<string, object> dic
	{
		get { return new Dictionary<string, object>{{"Diamond", diamond.ToString()}, {"ResourceType", resourceType.ToString()}};}
	}

	public override string key
	{
		get { return "Start_Battle_By_Diamond"; }
	}
}

public class StartBattleFoodTracking : BaseTrackingAdapter
{
    public StartBattleFoodTracking()
    {
    }

    /// <summary>
    /// The key embeds the XP-derived level, e.g. "start_battle_food_by_user_level_8". It is
    /// evaluated only inside the connected branch of dic.
    /// </summary>
    private string keyTracking
    {
        get { return string.Format("start_battle_food_by_user_level_{0}", UserController.convert2Lv(UserController.getUserXP(SmartFoxConnection.getMe())));}
    }

    public override Dictionary<string, object> dic
    {
        get
        {
            var dic = new Dictionary<string, object>();
            if (SmartFoxConnection.isConnected)
            {
                dic.Add(keyTracking, SmartFoxConnection.playerTag);
            }
            return dic;
        }
    }

    public override string key
    {
        get { return "Start_battle_food_tracking"; }
    }
}

/// <summary>
/// Records in preferences when each level is first reached and logs the whole days spent since the
/// previous level was reached.
/// </summary>
public class TimeLevelUpTracking
{
	public TimeLevelUpTracking()
	{
	}

	public static void tracking(int level, long time)
	{
		// History is a JSON object mapping a level number, as a string, to the time it was first
		// reached.
		var history = PreferenceManager.getHistoryLevel();
		var data = SFSObject.NewFromJsonData(history);
		var temp = level.ToString();
		// Only the first time given for a level is stored; later calls for the same level keep the
		// original time.
		if (data.IsNull(temp))
		{
			data.PutLong(temp, time);
			PreferenceManager.saveHistoryLevel(data.ToJson());
		}

		// A level-up is logged only when the previous level's time was recorded, so the first
		// level seen produces no event.
		var preLevel = level - 1;
		if (data.ContainsKey(preLevel.ToString()))
		{
			var timePre = data.GetLong(preLevel.ToString());
			// Times are treated as milliseconds, and 86400000 is the number of milliseconds in a
			// day. A difference of 172800000 gives 2, sent under "Level4-5" when the level is 5.
			int numberDaySpend = Mathf.FloorToInt((time - timePre) / 86400000);
			Dictionary<string, object> attributes = new Dictionary<string, object>();
			attributes.Add(string.Format("Level{0}-{1}", preLevel, level), numberDaySpend); 
            Answers.LogCustom("Time_User_Level_Up", attributes);
		}
	}
}

/// <summary>
/// Reports what diamonds were spent on, using the SpendDiamondType name under "Type".
/// </summary>
public class TrackingSpendDiamond : BaseTrackingAdapter
{
	private string type;

	public TrackingSpendDiamond(SpendDiamondType type)
	{
		this.type = type.ToString();
	}
	
	public override Dictionary<string, object> dic
	{
		get
		{
			return new Dictionary<string, object> {{"Type", type}};
		}
	}

	public override string key
	{
		get
		{
			return "Spend_Diamond";
		}
	}
}

/// <summary>
/// Reports which tutorial step was reached, using the enum name under "Step".
/// </summary>
public class TrackingTutorialStep : BaseTrackingAdapter
{
    public enum TutorialStep
    {
        Introduce,
        BuildWarship601,
        BlackFortress110,
        BlackFortress120,
        Reinforcement,
        ChangeName,
        Level2To3,
        ReinforcePikemen
    }

	private string tutorialStep;
	
    public TrackingTutorialStep(TutorialStep tutorialStep)
	{
		this.tutorialStep = tutorialStep.ToString();
	}

	public override Dictionary<string, object> dic
	{
		get
		{
			return new Dictionary<string, object>
			{
				{"Step", tutorialStep}
			};
		}
	}

	public override string key
	{
		get { return "Tutorial_Step"; }
	}
}

/// <summary>
/// Reports a level-up as a ten-level bucket key with the exact level as its value.
/// </summary>
public class UserLevelUpTracking : BaseTrackingAdapter
{
	public UserLevelUpTracking()
	{
	}

	public override Dictionary<string, object> dic
	{
		get
		{
			var dic = new Dictionary<string, object>();
			// The map stays empty when disconnected, when the level is 0 or below, or when the
			// level is 90 or above, because no bucket below 100 matches.
			if (SmartFoxConnection.isConnected)
			{
				var userLevel = UserController.convert2Lv(UserController.getUserXP(SmartFoxConnection.getMe()));
				if (userLevel > 0)
				{
					for (int i = 0; i < 10; i++)
					{
						// Level 25 first matches at i = 3, which adds "U30": "User_Level_25".
						if (userLevel < i*10)
						{
							var key = string.Format("U{0}",i*10);
							dic.Add(key, string.Format("User_Level_{0}", userLevel));
							break;
						}
					}
				}
			}
			return dic;
		}
	}

	public override string key
	{
		get
		{
			return "User_Level_Up";
		}
	}
}

/// <summary>
/// Logs advertising events directly under the public key "view_advertising", which callers can
/// change before logging.
/// </summary>
public class ViewAdvertisingTracking
{
	public string key = "view_advertising";

	public ViewAdvertisingTracking()
	{
	}

	public void trackViewAds()
	{
		var attributes = new Dictionary<string, object>();
		attributes.Add("step", "view");
		Answers.LogCustom(key, attributes);
	}

	public void trackRewardFromAds()
	{
		var attributes = new Dictionary<string, object>();
		attributes.Add("step", "reward");
		Answers.LogCustom(key, attributes);
	}

	/// <summary>
	/// Keeps a per-day view count in preferences, using the same day-of-month reset as
	/// LoginTracking. A second view on the same day reports "2", and the first view on a new day
	/// reports "1".
	/// </summary>
	public void trackingViewAdsPerDay()
	{
		int countView = PreferenceManager.getViewAdsCount();
		countView++;
		int dateLogin = PreferenceManager.getViewAdsDate();
		if (DateTime.Now.Day != dateLogin)
		{
			countView = 1;
		}

		PreferenceManager.saveViewAdsDate(DateTime.Now.Day);
		PreferenceManager.saveViewAdsCount(countView);
		// The cap is applied after saving, so the stored count keeps growing while the reported
		// value stops at 10.
		if (countView > 10)
		{
			countView = 10;
		}

		Dictionary<string, object> attributes = new Dictionary<string, object>();
		attributes.Add("no_view", countView.ToString());
		Answers.LogCustom(key, attributes);
	}
}
