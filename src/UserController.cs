/*
 * Reads a connected user's server-side variables and turns each into a typed value, with a fixed
 * fallback when the user is null or lacks the variable: 0 for counts and timers, -1 for the role,
 * "Unknown" for the nickname, an empty string for the clan tag, and a new empty SFSObject for
 * nested data. Most numeric getters parse the variable's text form, while the turn and role
 * getters read it with GetIntValue. getUserCost picks one resource getter by name. Level data
 * comes from XP checked against the RuntimeCenterData.USER_LEVEL table. Timer getters return
 * stored expiry values, and the has-checks compare them with SmartFoxConnection.serverTime.
 */
using Sfs2X.Entities.Data;
using Sfs2X.Entities;
public class UserController  {
    public UserController() {
    }

	/// <summary>
	/// Returns the room whose name equals the user's clan tag, looked up by name through the shared
	/// SmartFox connection.
	/// </summary>
	public static Sfs2X.Entities.Room getRoomClan(Sfs2X.Entities.User user) {
		string clanTag = getUserClanTag(user);
		if (clanTag == null) {
			return null;
		}
		Sfs2X.SmartFox sfs = SmartFoxConnection.getConnection();
		Sfs2X.Entities.Room clanJoinedRoom = sfs.GetRoomByName(clanTag);
		return clanJoinedRoom;
	}

	/// <summary>
	/// The value is read with GetIntValue, unlike the resource getters below that parse Value's
	/// text, so the stored variable must already be an int.
	/// </summary>
	public static int getUserMemberTurn(Sfs2X.Entities.User user) {
		if (user == null) {
			return 0;
		}
		if(user != null && user.ContainsVariable("mturn")) {
			Sfs2X.Entities.Variables.UserVariable mturn = user.GetVariable("mturn");
			return mturn.GetIntValue();
		}
		return 0;
	}

	public static int getUserWarTurn(Sfs2X.Entities.User user) {
		if (user == null) {
			return 0;
		}
		if(user != null && user.ContainsVariable("war_t")) {
			Sfs2X.Entities.Variables.UserVariable war_t = user.GetVariable("war_t");
			return war_t.GetIntValue();
		}
		return 0;
	}

	/// <summary>
	/// Returns -1 rather than 0 when the user or the variable is missing, so a caller can tell "no
	/// role" apart from role 0.
	/// </summary>
	public static int getUserRole(Sfs2X.Entities.User user) {
		if (user == null) {
			return -1;
		}
		if(user.ContainsVariable("mrole")) {
			Sfs2X.Entities.Variables.UserVariable mrole = user.GetVariable("mrole");
			return mrole.GetIntValue();
		}
		return -1;
	}

	public static string getUserNickname(Sfs2X.Entities.User user) {
		if (user == null) {
			return "Unknown";
		}
		if(user != null && user.ContainsVariable("n")) {
			Sfs2X.Entities.Variables.UserVariable name = user.GetVariable("n");
			return name.GetStringValue();
		}
		return "Unknown";
	}

	/// <summary>
	/// Joining Value with an empty string gives its text form whatever its numeric type, so an int
	/// or long both parse, while text outside int range makes int.Parse throw OverflowException and
	/// text with a fractional part makes it throw FormatException.
	/// </summary>
	public static int getUserGold(Sfs2X.Entities.User user) {
		if (user == null) {
			return 0;
		}
		if(user.ContainsVariable("g")) {
			Sfs2X.Entities.Variables.UserVariable gold = user.GetVariable("g");
            return int.Parse(string.Empty + gold.Value);
		}
		return 0;
	}

	public static int getUserFood(Sfs2X.Entities.User user) {
		if (user == null) {
			return 0;
		}
		if(user.ContainsVariable("f")) {
			Sfs2X.Entities.Variables.UserVariable food = user.GetVariable("f");
            return int.Parse(string.Empty + food.Value);
		}
		return 0;
	}

	public static int getUserDiamond(Sfs2X.Entities.User user) {
		if (user == null) {
			return 0;
		}
		if(user.ContainsVariable("d")) {
			Sfs2X.Entities.Variables.UserVariable diamond = user.GetVariable("d");
            // Same conversion as the other resource getters, but done through ToString instead of
            // string concatenation.
            return int.Parse(diamond.Value.ToString());
		}
		return 0;
	}

	public static int getUserPowerStone(Sfs2X.Entities.User user) {
		if (user == null) {
			return 0;
		}
		if(user.ContainsVariable("ps")) {
			Sfs2X.Entities.Variables.UserVariable ps = user.GetVariable("ps");
            return int.Parse(string.Empty + ps.Value);
		}
		return 0;
	}

	/// <summary>
	/// Matches costType against the ResourceType enum names with case-sensitive string equality;
	/// for example "gold" routes to getUserGold, and any other text, including null, gives 0.
	/// </summary>
	public static int getUserCost(Sfs2X.Entities.User user, string costType) {
		if (costType == ResourceType.food.ToString()) {
			return getUserFood(user);
		} else if (costType == ResourceType.gold.ToString()) {
			return getUserGold(user);
		} else if (costType == ResourceType.powerstone.ToString()) {
			return getUserPowerStone(user);
		} else if (costType == ResourceType.ticket.ToString()) {
			return getUserTicket(user);
		} else if (costType == ResourceType.diamond.ToString()) {
			return getUserDiamond(user);
		}
		return 0;
	}

	public static int getUserVP(Sfs2X.Entities.User user) {
		if (user == null) {
			return 0;
		}
		if(user.ContainsVariable("vp")) {
			Sfs2X.Entities.Variables.UserVariable vp = user.GetVariable("vp");
            return int.Parse(string.Empty + vp.Value);
		}
		return 0;
	}

	public static int getUserXP(Sfs2X.Entities.User user) {
		if (user == null) {
			return 0;
		}
		if(user.ContainsVariable("xp")) {
			Sfs2X.Entities.Variables.UserVariable xp = user.GetVariable("xp");
            return int.Parse(string.Empty + xp.Value);
		}
		return 0;
	}

	public static int getUserGoldQuota(Sfs2X.Entities.User user) {
		if (user == null) {
			return 0;
		}
		if(user.ContainsVariable("gq")) {
			Sfs2X.Entities.Variables.UserVariable goldQuota = user.GetVariable("gq");
            return int.Parse(string.Empty + goldQuota.Value);
		}
		return 0;
	}

	public static int getUserFoodQuota(Sfs2X.Entities.User user) {
		if (user == null) {
			return 0;
		}
		if(user.ContainsVariable("fq")) {
			Sfs2X.Entities.Variables.UserVariable foodQuota = user.GetVariable("fq");
            return int.Parse(string.Empty + foodQuota.Value);
		}
		return 0;
	}

	public static int getUserTicket(Sfs2X.Entities.User user) {
		if (user == null) {
			return 0;
		}
		if(user.ContainsVariable("t")) {
			Sfs2X.Entities.Variables.UserVariable ticket = user.GetVariable("t");
            return int.Parse(string.Empty + ticket.Value);
		}
		return 0;
	}

	/// <summary>
	/// Missing data yields a fresh empty SFSObject instead of null, so callers can read keys
	/// without a null check, but anything written into that fresh object is not stored on the user.
	/// </summary>
	public static Sfs2X.Entities.Data.ISFSObject getUserMaterials(Sfs2X.Entities.User user) {
		if (user == null) {
			return Sfs2X.Entities.Data.SFSObject.NewInstance();
		}
		if(user.ContainsVariable("materials")) {
			Sfs2X.Entities.Variables.UserVariable materials = user.GetVariable("materials");
			return materials.GetSFSObjectValue();
		}
		return Sfs2X.Entities.Data.SFSObject.NewInstance();
	}

	public static Sfs2X.Entities.Data.ISFSObject getUserGems(Sfs2X.Entities.User user) {
		if (user == null) {
			return Sfs2X.Entities.Data.SFSObject.NewInstance();
		}
		if(user != null && user.ContainsVariable("gems")) {
			Sfs2X.Entities.Variables.UserVariable ticket = user.GetVariable("gems");
			return ticket.GetSFSObjectValue();
		}
		return Sfs2X.Entities.Data.SFSObject.NewInstance();
	}

	public static int getUserScroll(Sfs2X.Entities.User user) {
		if (user == null) {
			return 0;
		}
		if(user.ContainsVariable("scroll")) {
			Sfs2X.Entities.Variables.UserVariable scroll = user.GetVariable("scroll");
            return int.Parse(string.Empty + scroll.Value);
		}
		return 0;
	}

	/// <summary>
	/// Scans levels from 2 upward and returns the level before the first one whose total_exp is
	/// above xp. With level 2 at 100 and level 3 at 250, xp 150 gives 2 and xp 50 gives 1. A
	/// missing level row ends the scan and returns the level before it. If xp
	/// reaches all levels through 999, the result is 0.
	/// </summary>
	public static int convert2Lv(int xp) {
		for (int i = 2; i < 1000; i++) {
			int preLv = i - 1;
			string key = i.ToString();// key
			Sfs2X.Entities.Data.ISFSObject so = RuntimeCenterData.USER_LEVEL.GetSFSObject (key);// lv detail
			if (so == null) {
				return preLv;
			}
			int totalExp = so.GetInt ("total_exp");
			if (xp < totalExp) {
				return preLv;
			}
		}
		return 0;
	}

	/// <summary>
	/// prevXP and nextXP are the cumulative thresholds around the current level. With lv 2 at 100
	/// and lv 3 at 250, xp 150 gives prevXP 100 and nextXP 250. USER_LEVEL must hold a key for
	/// lv; when lv + 1 has no row, nextXP equals prevXP.
	/// </summary>
	public static Sfs2X.Entities.Data.ISFSObject getUserLevel(Sfs2X.Entities.User user) {
		int xp = getUserXP (user);
		int lv = convert2Lv (xp);
		string key = lv.ToString ();// key
		Sfs2X.Entities.Data.ISFSObject so = RuntimeCenterData.USER_LEVEL.GetSFSObject (key);// lv detail
		int prevXP = so.GetInt ("total_exp");
		int nextLv = lv + 1;
		string nextKey = nextLv.ToString ();// key
		Sfs2X.Entities.Data.ISFSObject soNextLv = RuntimeCenterData.USER_LEVEL.GetSFSObject (nextKey);// lv detail
		int nextXP = soNextLv != null ? soNextLv.GetInt ("total_exp") : prevXP;
		Sfs2X.Entities.Data.ISFSObject ret = Sfs2X.Entities.Data.SFSObject.NewInstance ();
		ret.PutInt ("xp", xp);
		ret.PutInt ("lv", lv);
		ret.PutInt ("prevXP", prevXP);
		ret.PutInt ("nextLv", nextLv);
		ret.PutInt ("nextXP", nextXP);
		return ret;
	}

	/// <summary>
	/// Never returns null: a null user, a missing "ts" variable and an empty value all give
	/// string.Empty, so callers test the Length and not null.
	/// </summary>
	public static string getUserClanTag(Sfs2X.Entities.User user) {
		if (user == null) {
			return string.Empty;
		}
		if(user.ContainsVariable("ts")) {
			Sfs2X.Entities.Variables.UserVariable ts = user.GetVariable("ts");
			string val = ts.GetStringValue ();
			if(val.Length > 0) {
				return val;
			}
			return string.Empty;
		}
		return string.Empty;
	}

	public static Sfs2X.Entities.Data.ISFSObject getUserBuildingAnchor(Sfs2X.Entities.User user) {
		if (user == null) {
			return Sfs2X.Entities.Data.SFSObject.NewInstance();
		}
		if(user.ContainsVariable("banchor")) {
			Sfs2X.Entities.Variables.UserVariable banchor = user.GetVariable("banchor");
			return banchor.GetSFSObjectValue();
		}
		return Sfs2X.Entities.Data.SFSObject.NewInstance();
	}

	public static Sfs2X.Entities.Data.ISFSObject getUserTransportation(Sfs2X.Entities.User user) {
		if (user == null) {
			return Sfs2X.Entities.Data.SFSObject.NewInstance();
		}
		if(user.ContainsVariable("tanchor")) {
			Sfs2X.Entities.Variables.UserVariable banchor = user.GetVariable("tanchor");
			return banchor.GetSFSObjectValue();
		}
		return Sfs2X.Entities.Data.SFSObject.NewInstance();
	}

	public static int getUserPowerStoneQuota(Sfs2X.Entities.User user) {
		if (user == null) {
			return 0;
		}
		if(user.ContainsVariable("psq")) {
			Sfs2X.Entities.Variables.UserVariable powerStonQuota = user.GetVariable("psq");
            return int.Parse(string.Empty + powerStonQuota.Value);
		}
		return 0;
	}

	public static bool getUserHasFire(Sfs2X.Entities.User user) {
		if (user == null) {
			return false;
		}
		if(user.ContainsVariable("has_fire")) {
			Sfs2X.Entities.Variables.UserVariable re = user.GetVariable("has_fire");
			return re.GetBoolValue();
		}
		return false;
	}

	public static Sfs2X.Entities.Data.ISFSObject getUserHaveCampaignReward(Sfs2X.Entities.User user) {
		if (user == null) {
			return Sfs2X.Entities.Data.SFSObject.NewInstance();
		}
		if(user.ContainsVariable("have_campaign_reward")) {
			Sfs2X.Entities.Variables.UserVariable banchor = user.GetVariable("have_campaign_reward");
			return banchor.GetSFSObjectValue();
		}
		return Sfs2X.Entities.Data.SFSObject.NewInstance();
	}

	public static Sfs2X.Entities.Data.ISFSObject getUserHaveClanWarReward(Sfs2X.Entities.User user) {
		if (user == null) {
			return Sfs2X.Entities.Data.SFSObject.NewInstance();
		}
		if(user.ContainsVariable("war_reward")) {
			Sfs2X.Entities.Variables.UserVariable banchor = user.GetVariable("war_reward");
			return banchor.GetSFSObjectValue();
		}
		return Sfs2X.Entities.Data.SFSObject.NewInstance();
	}

	/// <summary>
	/// The expiry is stored as a double and cut to a long before the comparison. It is true only
	/// while the expiry is strictly after the server time; for example, an expiry of 1000 against a
	/// server time of 900 gives true, and against 1000 gives false.
	/// </summary>
	public static bool getAutoReinforceBool(Sfs2X.Entities.User user) {
		if (user == null) {
			return false;
		}
		if(user.ContainsVariable("reinforcement")) {
			Sfs2X.Entities.Variables.UserVariable reinforcement = user.GetVariable("reinforcement");
			return ((long)reinforcement.GetDoubleValue() > SmartFoxConnection.serverTime);
		}
		return false;
	}

	/// <summary>
	/// Returns the raw expiry used by getAutoReinforceBool, or 0 when the variable is absent.
	/// </summary>
	public static long getTimeAtutoReinforce(Sfs2X.Entities.User user) {
		if (user == null) {
			return 0;
		}
		if(user.ContainsVariable("reinforcement")) {
			Sfs2X.Entities.Variables.UserVariable reinforcement = user.GetVariable("reinforcement");
			return (long)reinforcement.GetDoubleValue();
		}
		return 0;
	}

	public static long getTimeShield(Sfs2X.Entities.User user) {
		if (user == null) {
			return 0;
		}
		if(user.ContainsVariable("shield")) {
			Sfs2X.Entities.Variables.UserVariable shield = user.GetVariable("shield");
			return (long)shield.GetDoubleValue();
		}
		return 0;
	}

	public static long getTimeBoostBonusReward(Sfs2X.Entities.User user) {
		if (user == null) {
			return 0;
		}
		if(user.ContainsVariable("boost")) {
			Sfs2X.Entities.Variables.UserVariable shield = user.GetVariable("boost");
			return (long)shield.GetDoubleValue();
		}
		return 0;
	}

	/// <summary>
	/// Uses the same strict comparison as getAutoReinforceBool, so an expiry equal to the server
	/// time counts as expired.
	/// </summary>
	public static bool hasBoostReward(Sfs2X.Entities.User user) {
		if( getTimeBoostBonusReward(user) > SmartFoxConnection.serverTime) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// A null user returns 0 before the table lookup. Otherwise the level number comes from
	/// getUserLevel, its row is fetched again from USER_LEVEL, and that row's ticket_quota is
	/// returned.
	/// </summary>
	public static int getUserTicketQuota(Sfs2X.Entities.User user) {
		if (user == null) {
			return 0;
		}
		Sfs2X.Entities.Data.ISFSObject level = RuntimeCenterData.USER_LEVEL.GetSFSObject(getUserLevel(user).GetInt("lv").ToString());

		return level.GetInt("ticket_quota");
	}

	public static long getUserBuilderTimer(Sfs2X.Entities.User user) {
		if (user == null) {
			return 0;
		}
		if(user.ContainsVariable("builder")) {
			Sfs2X.Entities.Variables.UserVariable builder = user.GetVariable("builder");
			return (long)builder.GetDoubleValue();
		}
		return 0;
	}

	/// <summary>
	/// True while the builder expiry from getUserBuilderTimer is strictly after the server time;
	/// when the variable is absent the timer is 0.
	/// </summary>
	public static bool hasUserBuilder(Sfs2X.Entities.User user) {
		if( getUserBuilderTimer(user) > SmartFoxConnection.serverTime) {
			return true;
		}
		return false;
	}
}
