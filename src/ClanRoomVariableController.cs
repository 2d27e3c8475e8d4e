/*
 * Gives typed, defaulted access to the variables of a SmartFox room that holds a clan's data, and
 * turns a campaign's land and attacker variables into objects. One controller is cached per room
 * in the room's Properties, so get(Room) returns the same instance on later calls. get(SmartFox)
 * finds the clan room named by the current user's clan tag. Each getter reads the room variable on
 * every call and falls back to a default when it is absent. Lands are stored under "land" plus the
 * id, and attackers under "attackingLand_" plus the land id.
 */
using System.Collections.Generic;

using Sfs2X;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;

public class ClanRoomVariableController
{
    /// <summary>
    /// Key under which the controller is cached in room.Properties; its value is this class's name.
    /// </summary>
    public static readonly string PROPERTY = typeof(ClanRoomVariableController).Name;

    public const string landPrefix = "land";
    public const string attackingLandPrefix = "attackingLand";

    private Room room;

    public ClanRoomVariableController(Room room)
    {
        this.room = room;
    }

    public static ClanRoomVariableController get(Room room)
    {
        // The first call for a room creates and stores the controller. Every later call casts and
        // returns that stored instance.
        if (room.Properties.Contains(PROPERTY))
        {
            return (ClanRoomVariableController)room.Properties[PROPERTY];
        }
        else
        {
            ClanRoomVariableController controller = new ClanRoomVariableController(room);
            room.Properties[PROPERTY] = controller;
            return controller;
        }
    }

    /// <summary>
    /// Returns null when the user has no clan tag or the client knows no room with that name. The
    /// room's name is the clan tag, which the clanTag property also relies on.
    /// </summary>
    public static ClanRoomVariableController get(SmartFox smartfox)
    {
        string clanTag = UserVariableController.get(smartfox.MySelf).clanTag;
        if (string.IsNullOrEmpty(clanTag))
        {
            return null;
        }

        Room room = smartfox.GetRoomByName(clanTag);
        if (room != null)
        {
            return ClanRoomVariableController.get(room);
        }
        return null;
    }

    /// <summary>
    /// Each typed getter returns the given default when the room has no variable of that name.
    /// </summary>
    public int getInt(string paramName, int defaultValue = 0)
    {
        if (room.ContainsVariable(paramName))
        {
            RoomVariable roomVariable = room.GetVariable(paramName);
            return roomVariable.GetIntValue();
        }
        return defaultValue;
    }

    public bool getBool(string paramName, bool defaultValue = false)
    {
        if (room.ContainsVariable(paramName))
        {
            RoomVariable roomVariable = room.GetVariable(paramName);
            return roomVariable.GetBoolValue();
        }
        return defaultValue;
    }

    public long getLong(string paramName, long defaultValue = 0)
    {
        if (room.ContainsVariable(paramName))
        {
            RoomVariable roomVariable = room.GetVariable(paramName);
            // The value is read as a double and cast, so any fractional part is truncated toward
            // zero; for example, 1.9 becomes 1.
            return (long)roomVariable.GetDoubleValue();
        }
        return defaultValue;
    }

    public string getString(string paramName, string defaultValue = "")
    {
        if (room.ContainsVariable(paramName))
        {
            RoomVariable roomVariable = room.GetVariable(paramName);
            return roomVariable.GetStringValue();
        }
        return defaultValue;
    }

    public ISFSObject getSFSObject(string paramName)
    {
        if (room.ContainsVariable(paramName))
        {
            RoomVariable roomVariable = room.GetVariable(paramName);
            return roomVariable.GetSFSObjectValue();
        }
        // A missing variable yields a new empty object rather than null, so callers can read from
        // it directly. getSFSArray does the same with an empty array.
        return SFSObject.NewInstance();
    }

    public ISFSArray getSFSArray(string paramName)
    {
        if (room.ContainsVariable(paramName))
        {
            RoomVariable roomVariable = room.GetVariable(paramName);
            return roomVariable.GetSFSArrayValue();
        }
        return SFSArray.NewInstance();
    }

    /// <summary>
    /// Converts an object variable with numeric string keys into an int map; for example, {"3": 10}
    /// becomes {3: 10}. A key that is not an integer makes int.Parse throw. A missing variable
    /// gives an empty dictionary.
    /// </summary>
    public Dictionary<int, int> getDic(string paramName)
    {
        if (room.ContainsVariable(paramName))
        {
            Dictionary<int, int> result = new Dictionary<int, int>();
            RoomVariable roomVariable = room.GetVariable(paramName);
            ISFSObject sfso = roomVariable.GetSFSObjectValue();
            string[] keys = sfso.GetKeys();
            foreach (string key in keys)
            {
                result[int.Parse(key)] = sfso.GetInt(key);
            }

            return result;
        }

        return new Dictionary<int, int>();
    }

    public Room getRoom()
    {
        return room;
    }

    /// <summary>
    /// The room's name serves as the clan tag.
    /// </summary>
    public string clanTag
    {
        get
        {
            return room.Name;
        }
    }
    /// <summary>
    /// Each clan property below reads its variable on every access through the typed getters, so it
    /// reflects the room's current variables.
    /// </summary>
    public string clanName
    {
        get
        {
            return this.getString(ClanRoomVariableNames.name);
        }
    }

    public string description
    {
        get
        {
            return this.getString(ClanRoomVariableNames.description);
        }
    }

    public int quota
    {
        get
        {
            return this.getInt(ClanRoomVariableNames.quota);
        }
    }

    public int type
    {
        get
        {
            return this.getInt(ClanRoomVariableNames.type);
        }
    }


    public int entryType
    {
        get
        {
            return this.getInt(ClanRoomVariableNames.entryType);
        }
    }

    public int logoId
    {
        get
        {
            return this.getInt(ClanRoomVariableNames.logoId);
        }
    }

    public ISFSArray requesters
    {
        get
        {
            return this.getSFSArray(ClanRoomVariableNames.requesters);
        }
    }

    public ISFSArray members
    {
        get
        {
            return this.getSFSArray(ClanRoomVariableNames.members);
        }
    }

    public int clanPoint
    {
        get
        {
            return this.getInt(ClanRoomVariableNames.clanPoint);
        }
    }

    public long createTime
    {
        get
        {
            return this.getLong(ClanRoomVariableNames.createTime);
        }
    }

    public int scroll
    {
        get
        {
            return this.getInt(ClanRoomVariableNames.scroll);
        }
    }

    public int requiredLevel
    {
        get
        {
            return this.getInt(ClanRoomVariableNames.requiredLevel);
        }
    }

    public int requiredVP
    {
        get
        {
            return this.getInt(ClanRoomVariableNames.requiredVP);
        }
    }

    /// <summary>
    /// Names of the room variables that hold each clan and campaign field; the properties pass
    /// these names to the typed getters.
    /// </summary>
    public class ClanRoomVariableNames
    {
        public const string clanTag = "ts";
        public const string name = "ns";
        public const string description = "ds";
        public const string quota = "quota";
        public const string type = "ti";
        public const string entryType = "eti";
        public const string logoId = "li";
        public const string requesters = "requesters";
        public const string members = "members";
        public const string clanPoint = "pi";
        public const string createTime = "create_time";
        public const string scroll = "scroll";
        public const string requiredLevel = "required_lv";
        public const string requiredVP = "required_vp";
        public const string campaignId = "camp_id";
        public const string campaignEndTime = "cam_end";
        public const string campaignQuota = "cam_quota";
        public const string campaignMembers = "cam_mem";
        public const string clanwarId = "def_cam_id";
        public const string clanwarMembers = "war_mem";
        public const string clanwarEndTime = "def_end";
        public const string oponentClanTag = "cam_ts";
        public const string oponentClanwarId = "atk_cam_id";
    }

    public int campaignId
    {
        get
        {
            return this.getInt(ClanRoomVariableNames.campaignId);
        }
    }

    public long campaignEndTime
    {
        get
        {
            return this.getLong(ClanRoomVariableNames.campaignEndTime);
        }
    }

    public int campaignQuota
    {
        get
        {
            return this.getInt(ClanRoomVariableNames.campaignQuota);
        }
    }

    public ISFSArray campaignMembers
    {
        get
        {
            return this.getSFSArray(ClanRoomVariableNames.campaignMembers);
        }
    }

    /// <summary>
    /// For example, land id 5 gives "land5". campaignLandList and getCampaignLand look for names of
    /// this form.
    /// </summary>
    public static string createLandVariableName(int landId)
    {
        return landPrefix + landId;
    }

    /// <summary>
    /// For example, land id 7 gives "attackingLand_7", the same name getAttacker builds.
    /// </summary>
    public static string createAttackingLandVariableName(int landId)
    {
        return attackingLandPrefix + "_" + landId;
    }

    /// <summary>
    /// Matches names by a case-sensitive prefix and keeps the order in which the room returns its
    /// variables.
    /// </summary>
    public List<RoomVariable> filterRoomVariables(string prefix)
    {
        List<RoomVariable> result = new List<RoomVariable>();
        foreach (RoomVariable rv in this.room.GetVariables())
        {
            if (rv.Name.StartsWith(prefix))
            {
                result.Add(rv);
            }
        }
        return result;
    }

    /// <summary>
    /// Rebuilt from the room variables on every access, so each read reflects current values but
    /// scans all variables. Any variable whose name starts with "land" is parsed as a land.
    /// </summary>
    public List<SFSCampaignLand> campaignLandList
    {
        get
        {
            List<SFSCampaignLand> result = new List<SFSCampaignLand>();
            List<RoomVariable> allVariables = this.room.GetVariables();
            foreach (RoomVariable rv in allVariables)
            {
                if (rv.Name.StartsWith(landPrefix))
                {
                    SFSCampaignLand sfsLandInfoCampaign = new SFSCampaignLand(rv.GetSFSObjectValue());
                    result.Add(sfsLandInfoCampaign);
                }
            }

            return result;
        }
    }

    public SFSCampaignLand getCampaignLand(int landId)
    {
        string landVariableName = createLandVariableName(landId);
        if (room.ContainsVariable(landVariableName))
        {
            // Presence was checked just above, so the land is built from the real variable and not
            // from getSFSObject's empty fallback.
            ISFSObject sfsLand = getSFSObject(landVariableName);
            return new SFSCampaignLand(sfsLand);
        }
        return null;
    }

    /// <summary>
    /// Sum of Point over all current campaign lands; for example, lands with 30, 0 and 20 points
    /// give 50. The sum is zero when there are no lands.
    /// </summary>
    public int campaignPoint
    {
        get
        {
            int total = 0;
            List<SFSCampaignLand> campaignLands = campaignLandList;
            foreach (SFSCampaignLand land in campaignLands)
            {
                total += land.Point;
            }

            return total;
        }
    }

    /// <summary>
    /// True as soon as any land of type 0 has an empty enemy. False when no land matches or there
    /// are no lands.
    /// </summary>
    public bool isWinCapital
    {
        get
        {
            List<SFSCampaignLand> campaignLands = this.campaignLandList;
            foreach (SFSCampaignLand land in campaignLands)
            {
                if (land.LandType == 0 && land.campaignLandEnemy.isEmpty)
                {
                    return true;
                }
            }
            return false;
        }
    }

    public List<CampaignAttacker> attackers
    {
        get
        {
            List<CampaignAttacker> attackers = new List<CampaignAttacker>();
            List<RoomVariable> filteredRv = this.filterRoomVariables(attackingLandPrefix);
            foreach (RoomVariable rv in filteredRv)
            {
                CampaignAttacker attacker = new CampaignAttacker(rv.GetSFSObjectValue());
                attackers.Add(attacker);
            }

            return attackers;
        }
    }

    /// <summary>
    /// Returns null when no attacker variable exists for that land.
    /// </summary>
    public CampaignAttacker getAttacker(int landId)
    {
        string attackerHolderVariableName = attackingLandPrefix + "_" + landId;
        if (room.ContainsVariable(attackerHolderVariableName))
        {
            RoomVariable rv = room.GetVariable(attackerHolderVariableName);
            CampaignAttacker attacker = new CampaignAttacker(rv.GetSFSObjectValue());
            return attacker;
        }

        return null;
    }

    /// <summary>
    /// Wraps one attacker entry and reads its land id, player tag and nickname from the underlying
    /// object on each access.
    /// </summary>
    public class CampaignAttacker
    {
        public const string KEY_LAND_ID_INT = "land_id";
        public const string KEY_PLAYER_TAG_STRING = "u";
        public const string KEY_NICKNAME_STRING = "n";

        public CampaignAttacker(ISFSObject attacker)
        {
            this.attacker = attacker;
        }

        public ISFSObject attacker
        {
            get; private set;
        }

        public int landId
        {
            get
            {
                return attacker.GetInt(KEY_LAND_ID_INT);
            }
        }

        public string playerTag
        {
            get
            {
                return attacker.GetUtfString(KEY_PLAYER_TAG_STRING);
            }
        }

        public string nickname
        {
            get
            {
                return attacker.GetUtfString(KEY_NICKNAME_STRING);
            }
        }
    }
}
