/*
 * Reads campaign land records and the enemy force embedded in them. SFSCampaignLand exposes fields
 * by KEY_ constants and, on first access, parses its enemy JSON string into a CampaignLandEnemy,
 * which it caches. CampaignLandEnemy reads the unit, hero and building sub-objects and reports
 * whether each is empty. Its Builder assembles an enemy object under those same three keys, so the
 * output can be wrapped by CampaignLandEnemy.
 */
using Sfs2X.Entities.Data;

public class SFSCampaignLand
{
    public SFSCampaignLand(ISFSObject campaignLand)
    {
        this.campaignLand = campaignLand;
    }

    public const string KEY_PARTITION_STRING = "pkey";
    public const string KEY_LAND_ID_INT = "land_id";
    public const string KEY_LAND_TYPE_INT = "land_type";
    public const string KEY_LAND_NAME_STRING = "name";
    public const string KEY_LAND_LEVEL_INT = "level";
    public const string KEY_LAND_BONUS_STRING = "bonus";
    public const string KEY_LAND_ENEMY_STRING = "enemy";
    public const string KEY_LAND_START_ENEMY_STRING = "start_enemy";
    public const string KEY_LAND_POINT_INT = "point";
    public const string KEY_LAND_START_POINT_INT = "start_point";
    public const string KEY_LAND_IS_OPEN = "isOpen";
    public const string KEY_LAND_UPDATE_TIME_LONG = "updateTime";

    public const string KEY_CLAN_TAG_STRING = "clanTag";
    public const string KEY_CAMPAIGN_ID_INT = "campaignId";

    /// <summary>
    /// Cache for campaignLandEnemy; stays null until the enemy JSON is first parsed.
    /// </summary>
    CampaignLandEnemy _campaignLandEnemy;

    public ISFSObject campaignLand { get; private set; }

    public string PartitionKey
    {
        get { return campaignLand.GetUtfString(KEY_PARTITION_STRING); }
    }

    public string ClanTag
    {
        get { return campaignLand.GetUtfString(KEY_CLAN_TAG_STRING); }
    }

    public int CampaignId
    {
        get { return campaignLand.GetInt(KEY_CAMPAIGN_ID_INT); }
    }

    public int LandId
    {
        get { return campaignLand.GetInt(KEY_LAND_ID_INT); }
    }

    public int LandType
    {
        get { return campaignLand.GetInt(KEY_LAND_TYPE_INT); }
    }

    public string Name
    {
        get { return campaignLand.GetUtfString(KEY_LAND_NAME_STRING); }
    }

    public int Level
    {
        get { return campaignLand.GetInt(KEY_LAND_LEVEL_INT); }
    }

    public string Bonus
    {
        get { return campaignLand.GetUtfString(KEY_LAND_BONUS_STRING); }
    }

    public string Enemy
    {
        get { return campaignLand.GetUtfString(KEY_LAND_ENEMY_STRING); }
    }

    public CampaignLandEnemy campaignLandEnemy
    {
        get
        {
            // Parses Enemy only on the first read, and the cached wrapper does not follow later
            // changes to the land record. A parse failure leaves the cache null, so the next read
            // retries.
            if (_campaignLandEnemy == null)
            {
                ISFSObject enemyObj = SFSObject.NewFromJsonData(Enemy);
                _campaignLandEnemy = new CampaignLandEnemy(enemyObj);  
                
            }
            return _campaignLandEnemy;
        }
    }


    public string StartEnemy
    {
        get { return campaignLand.GetUtfString(KEY_LAND_START_ENEMY_STRING); }
    }

    public int Point
    {
        get { return campaignLand.GetInt(KEY_LAND_POINT_INT); }
    }

    public int StartPoint
    {
        get { return campaignLand.GetInt(KEY_LAND_START_POINT_INT); }
    }

    public bool isOpen
    {
        get { return campaignLand.GetBool(KEY_LAND_IS_OPEN); }
    }

    public long UpdateTime
    {
        get { return campaignLand.GetLong(KEY_LAND_UPDATE_TIME_LONG); }
    }

}

public class CampaignLandEnemy
{
    public CampaignLandEnemy(ISFSObject enemyObj)
    {
        this.enemyObj = enemyObj;
    }


    public ISFSObject enemyObj { get; private set; }


    /// <summary>
    /// Returns the stored sub-object, or a fresh empty object when the key is absent; that fresh
    /// object is not attached to enemyObj, so writing to it changes nothing here.
    /// </summary>
    public ISFSObject units
    {
        get {
            if (enemyObj.ContainsKey("unit"))
            {
                return enemyObj.GetSFSObject("unit");
            } else
            {
                return SFSObject.NewInstance();
            }
        }
    }

    public ISFSObject heroes
    {
        get
        {
            if (enemyObj.ContainsKey("hero"))
            {
                return enemyObj.GetSFSObject("hero");
            }
            else
            {
                return SFSObject.NewInstance();
            }
        }
    }

    public ISFSObject buildings
    {
        get
        {
            if (enemyObj.ContainsKey("building"))
            {
                return enemyObj.GetSFSObject("building");
            }
            else
            {
                return SFSObject.NewInstance();
            }
        }
    }

    public bool isEmptyUnit
    {
        // Empty unless some unit key has a count above zero; a unit object holding only zero or
        // negative counts still counts as empty.
        get {
            if (enemyObj.ContainsKey("unit"))
            {
                ISFSObject unitsObj = enemyObj.GetSFSObject("unit");
                if(unitsObj != null && unitsObj.Size() > 0)
                {
                    string[] keys = unitsObj.GetKeys();
                    foreach (string key in keys)
                    {
                        if (unitsObj.GetInt(key) > 0)
                        {
                            return false;
                        }
                    }
                }
            } 
            return true;
        }
    }

    public bool isEmptyHero
    {
        get
        {
            // Any hero key makes this false; the hero values themselves are not inspected.
            if (enemyObj.ContainsKey("hero"))
            {
                ISFSObject heroObj = enemyObj.GetSFSObject("hero");
                if (heroObj != null && heroObj.Size() > 0 && heroObj.GetKeys().Length > 0)
                {
                    return false;
                }
            } 
            return true;
        }
    }

    public bool isEmptyBuilding
    {
        get
        {
            // Any key in the building object makes this false whatever its value, so a gate stored
            // with 0 HP still counts as present.
            if (enemyObj.ContainsKey("building"))
            {
                ISFSObject buildingObj = enemyObj.GetSFSObject("building");
                if (buildingObj != null && buildingObj.GetKeys().Length > 0)
                {
                    return false;
                }
            } 
            return true;
        }
    }

    public bool isEmpty
    {
        // True only when units, heroes and buildings are all empty by the rules above.
        get { return this.isEmptyHero && this.isEmptyUnit && this.isEmptyBuilding; }
    }

    /// <summary>
    /// Accumulates an enemy force and writes it under the same unit, hero and building keys that
    /// CampaignLandEnemy reads.
    /// </summary>
    public class Builder
    {
        public const string KEY_UNIT_SFSOBJECT = "unit";
        public const string KEY_HERO_SFSOBJECT = "hero";
        public const string KEY_BUILDING_SFSOBJECT = "building";

        ISFSObject unit = SFSObject.NewInstance();
        ISFSObject hero = SFSObject.NewInstance();
        ISFSObject building = SFSObject.NewInstance();

        /// <summary>
        /// Adds to any existing count for the same unit: addUnit(5, 3) then addUnit(5, 2) stores 5
        /// under key "5".
        /// </summary>
        public void addUnit(int unitId, int number)
        {
            if (unit.ContainsKey(unitId.ToString()))
            {
                int curNumber = unit.GetInt(unitId.ToString());
                curNumber += number;
                unit.PutInt(unitId.ToString(), curNumber);
            }
            else
            {
                unit.PutInt(unitId.ToString(), number);
            }

        }

        public void addHero(int heroId, int[] heroItems)
        {
            // Replaces the item array of any hero added earlier with the same id.
            hero.PutIntArray(heroId.ToString(), heroItems);
        }

        public void addGate(int gateId, int currentGateHP)
        {
            // Gates and towers share one building object keyed by id string, so a gate and a tower
            // with the same id overwrite each other.
            building.PutInt(gateId.ToString(), currentGateHP);
        }

        public void addTower(int towerId)
        {
            // Towers store a fixed value of 1, unlike gates, which store their current HP.
            building.PutInt(towerId.ToString(), 1);
        }

        public ISFSObject buildEnemy()
        {
            // All three sub-objects are written even when empty, so the result has every key the
            // reader checks.
            ISFSObject enemyObj = SFSObject.NewInstance();
            enemyObj.PutSFSObject(KEY_UNIT_SFSOBJECT, this.unit);
            enemyObj.PutSFSObject(KEY_HERO_SFSOBJECT, this.hero);
            enemyObj.PutSFSObject(KEY_BUILDING_SFSOBJECT, this.building);
            return enemyObj;
        }

    }

}
