using System;
using System.Collections.Generic;
using System.Globalization;

using Sfs2X.Entities.Data;

using UnityEngine;

/// <summary>
/// Shared helpers: time, number formatting, diamond prices and the packed ids of units and hero items.
/// </summary>
public class GameUtils {
	// Diamond prices: one diamond per started minute, per 100 gold or food, per 10 power stones and
	// per unit of any other resource.
	const float MILISECOND_PER_DIAMOND = 60000f;
	const float GOLD_PER_DIAMOND = 100f;
	const float FOOD_PER_DIAMOND = 100f;
	const float POWER_STONE_PER_DIAMOND = 10f;
	const float RESOURCE_PER_DIAMOND = 1f;
	const string SUPPORT_MAIL = "support@gamestudio.example";

	static readonly long startTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

	#region Time
	/// <summary>
	/// Milliseconds since 1970 UTC, as Java's System.currentTimeMillis.
	/// </summary>
	public static long getCurrentTimeJava() {
		return startTime + (long)(Time.realtimeSinceStartup * 1000);
	}

	public static DateTime parseDateTime(long timeInMilis) {
		return DateTimeOffset.FromUnixTimeMilliseconds(timeInMilis).UtcDateTime;
	}

	public static long hourToMilliseconds(int hour) {
		return hour * 3600000L;
	}

	/// <summary>
	/// "1d 2h 3m 4s"; without isShowMs only the two largest units, e.g. "1d 2h" or "3m 4s".
	/// </summary>
	public static string formatDateTime(float seconds, bool isShowMs = true) {
		long total = (long)Math.Max(0, seconds);
		long[] values = { total / 86400, total / 3600 % 24, total / 60 % 60, total % 60 };
		string[] units = { "d", "h", "m", "s" };
		List<string> parts = new List<string>();
		for (int i = 0; i < values.Length; i++) {
			if (values[i] > 0 && (isShowMs || parts.Count < 2)) {
				parts.Add(values[i] + units[i]);
			} else if (parts.Count > 0 && !isShowMs) {
				break;
			}
		}
		return parts.Count == 0 ? "0s" : string.Join(" ", parts.ToArray());
	}

	public static string formatDateTimeWithMilis(long timeInMilis, bool isShowMs = true) {
		return formatDateTime(timeInMilis / 1000f, isShowMs);
	}

	/// <summary>
	/// Countdown with its two largest units and the smaller one padded: "1d 05h", "1h 02m", "5m 09s", "42s".
	/// </summary>
	public static string formatCountDown(float seconds) {
		long s = (long)Math.Max(0, seconds);
		if (s >= 86400) return string.Format("{0}d {1:00}h", s / 86400, s / 3600 % 24);
		if (s >= 3600) return string.Format("{0}h {1:00}m", s / 3600, s / 60 % 60);
		if (s >= 60) return string.Format("{0}m {1:00}s", s / 60, s % 60);
		return s + "s";
	}
	#endregion

	#region Number
	/// <summary> Digit grouping: 1234567 gives "1,234,567". </summary>
	public static string formatNumber(long number) {
		return number.ToString("#,0", CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Reads a number of any stored numeric type as a float.
	/// </summary>
	public static float getFloat(ISFSObject o, string key) {
		return Convert.ToSingle(o.GetData(key).Data, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Copies every entry of from into to; a key present in both takes from's value.
	/// </summary>
	public static void mergeSFSObject(ISFSObject from, ISFSObject to) {
		if (from == null) return;
		foreach (string key in from.GetKeys()) {
			to.Put(key, from.GetData(key));
		}
	}
	#endregion

	#region Diamond
	public static int exchangeMiliSecond2Diamond(long timeInMilis) {
		return Mathf.CeilToInt(timeInMilis / MILISECOND_PER_DIAMOND);
	}

	public static int exchangeGold2Diamond(int gold) {
		return Mathf.CeilToInt(gold / GOLD_PER_DIAMOND);
	}

	public static int exchangeFood2Diamond(int food) {
		return Mathf.CeilToInt(food / FOOD_PER_DIAMOND);
	}

	public static int exchangeGoldFood2Diamond(int goldFood) {
		return exchangeGold2Diamond(goldFood);
	}

	public static int exchangePowerStone2Diamond(int powerStone) {
		return Mathf.CeilToInt(powerStone / POWER_STONE_PER_DIAMOND);
	}

	public static int exchangeRes2Diamond(ResourceType type, int amount) {
		switch (type) {
		case ResourceType.gold:
			return exchangeGold2Diamond(amount);
		case ResourceType.food:
			return exchangeFood2Diamond(amount);
		case ResourceType.powerstone:
			return exchangePowerStone2Diamond(amount);
		default:
			return Mathf.CeilToInt(amount / RESOURCE_PER_DIAMOND);
		}
	}

	/// <summary>
	/// Instant finish: gold cost plus build time in diamonds, 10% off, rounded up.
	/// </summary>
	public static int getInstantCost(int goldCost, long timeInMilis) {
		return Mathf.CeilToInt((exchangeGold2Diamond(goldCost) + exchangeMiliSecond2Diamond(timeInMilis)) * 0.9f);
	}

	public static int getDiamond2Buy20Mana() {
		return exchangeRes2Diamond(ResourceType.spell, 20);
	}
	#endregion

	#region Id
	/// <summary> Building ids carry their type in all but the last digit: 63 is type 6. </summary>
	public static int getBuildingType(int buildingId) {
		return buildingId / 10;
	}

	/// <summary> Unit and spell ids are type * 100 + level. </summary>
	public static int createUnitID(int type, int level) {
		return type * 100 + level;
	}

	public static int getUnitType(int unitId) {
		return unitId / 100;
	}

	public static int getUnitLevel(int unitId) {
		return unitId % 100;
	}

	/// <summary>
	/// The academy row of the current level caps each unit type's level ("t" + type).
	/// </summary>
	public static bool canUpgradeUnit(int academyLevel, int unitType, int unitLevel) {
		ISFSObject caps = RuntimeCenterData.TROOP_UPGRADE.GetSFSObject(academyLevel.ToString());
		return caps != null && caps.GetInt("t" + unitType) > unitLevel;
	}

	public static int getHeroAltarID(int heroId) {
		return 130 + heroId / 100;
	}

	/// <summary>
	/// Hero item ids are the digits of hero id (3), item type (1), rare (1) and level, as
	/// SFSHero.createItemCollapseId writes them.
	/// </summary>
	public static int getHeroItemId(int heroId, int itemType, int rare, int level) {
		return SFSHero.createItemCollapseId(heroId, itemType, rare, level);
	}

	public static int getHeroID(int itemId) {
		return int.Parse(itemId.ToString().Substring(0, 3));
	}

	public static int getHeroItemType(int itemId) {
		return int.Parse(itemId.ToString().Substring(3, 1));
	}

	public static int getHeroItemRare(int itemId) {
		return int.Parse(itemId.ToString().Substring(4, 1));
	}

	public static int getHeroItemLevel(int itemId) {
		return int.Parse(itemId.ToString().Substring(5));
	}

	public static int getNextItemId(int itemId) {
		return getHeroItemId(getHeroID(itemId), getHeroItemType(itemId), getHeroItemRare(itemId), getHeroItemLevel(itemId) + 1);
	}

	public static int resolveUserLevel(int xp) {
		return UserController.convert2Lv(xp);
	}
	#endregion

	#region Unity
	public static void SetLayerOnAllRecursive(GameObject go, int layer) {
		go.layer = layer;
		for (int i = 0; i < go.transform.childCount; i++) {
			SetLayerOnAllRecursive(go.transform.GetChild(i).gameObject, layer);
		}
	}

	/// <summary>
	/// Bounds of every renderer under go, starting from its position.
	/// </summary>
	public static Bounds getBounds(GameObject go) {
		Bounds bounds = new Bounds(go.transform.position, Vector3.zero);
		foreach (Renderer renderer in go.GetComponentsInChildren<Renderer>()) {
			bounds.Encapsulate(renderer.bounds);
		}
		return bounds;
	}

	public static Vector3 CalculateCubicBezierPoint(float t, Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3) {
		float u = 1 - t;
		return u * u * u * p0 + 3 * u * u * t * p1 + 3 * u * t * t * p2 + t * t * t * p3;
	}

	public static void punchScalePopup(GameObject go) {
		iTween.PunchScale(go, iTween.Hash("x", 0.1f, "y", 0.1f, "time", 0.5f));
	}

	public static void scaleTo(GameObject go) {
		iTween.ScaleTo(go, iTween.Hash("scale", Vector3.one, "time", 0.2f, "easetype", "linear"));
	}

	public static void scaleToFlip(GameObject go, float x, float y) {
		iTween.ScaleTo(go, iTween.Hash("x", x, "y", y, "time", 0.2f, "easetype", "linear"));
	}
	#endregion

	#region Device
	public static bool netWorkIsAvailable() {
		return Application.internetReachability != NetworkReachability.NotReachable;
	}

	/// <summary>
	/// Asks players who reached the rating level to rate the game.
	/// </summary>
	public static void ratingGame() {
		if (SmartFoxConnection.playerLevel >= BattleConstant.getInt(BattleConstant.Rating_Level)) {
			RatingDialog.show();
		}
	}

	public static void SendEmail(string transactionId) {
		Application.OpenURL("mailto:" + SUPPORT_MAIL + "?subject=" + Uri.EscapeDataString("Payment " + transactionId) + "&body=" + Uri.EscapeDataString("Transaction id: " + transactionId));
	}
	#endregion
}
