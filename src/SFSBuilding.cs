/*
 * Wraps a server building record and reads its fields by the short wire keys in the nested Params
 * class. The building type is not stored; it is derived as buildingId / 10. That number indexes
 * the code-name map, is matched against the BuildingType enum and, together with the level,
 * selects master data. The nested Utils class turns a keyed object of records into a dictionary by
 * building id. It also merges and filters such dictionaries, converts them to units and sums
 * hourly production for a type through the same master data lookup.
 */
using System;
using Sfs2X.Entities.Data;
using System.Collections.Generic;

public class SFSBuilding
{
    /// <summary>
    /// Keyed by the derived buildingType (buildingId / 10), not by buildingId; codeName indexes it
    /// directly, so a type missing here throws KeyNotFoundException.
    /// </summary>
    public static readonly Dictionary<int, string> buildingNameMap = new Dictionary<int, string>() {  
        {1, "Castle" },
        {2, "MarketStall" },
        {3, "GoldStorage" },
        {4, "Wheatfield" },
        {50, "FoodStorage" },
        {60, "Warship" },
        {7, "Observatory" },
        {8, "Academy" },
        {9, "Forge" },
        {10, "Colossus" },
        {11, "Gunship" },
        {13, "HeroAltar" },
        {15, "DefenceCamp" },
        {5, "Gate" },
        {6, "Tower" },
        {71, "Vault" }
    };

    /// <summary>
    /// Keyed by the full buildingId, so each id gets its own adapter entry while several ids share
    /// one adapter class, e.g. 21 to 24 all give market-stall text; buildingName throws
    /// KeyNotFoundException for an id not listed.
    /// </summary>
    public static readonly Dictionary<int, BaseLanguageAdapter> buildingNameMutilLangs = new Dictionary<int, BaseLanguageAdapter>() {  
        {11, new CastleLanguage()},

        {21, new MarketStallLanguage()},
        {22, new MarketStallLanguage()},
        {23, new MarketStallLanguage()},
        {24, new MarketStallLanguage()},

        {31, new GoldStorageLanguage() },
        {32, new GoldStorageLanguage() },
        {33, new GoldStorageLanguage() },
        {34, new GoldStorageLanguage() },

        {41, new WheatFieldLanguage() },
        {42, new WheatFieldLanguage() },
        {43, new WheatFieldLanguage() },
        {44, new WheatFieldLanguage() },

        {501, new FoodStorageLanguage() },
        {502, new FoodStorageLanguage() },
        {503, new FoodStorageLanguage() },
        {504, new FoodStorageLanguage() },

        {71, new ObservatoryLanguage() },
        {81, new AcademyLanguage() },
        {91, new ForgeLanguage() },

        {111, new GunshipLanguage()},

        {131, new HeroAltarLanguage() },
        {132, new HeroAltarLanguage() },
        {133, new HeroAltarLanguage() },
        {134, new HeroAltarLanguage() },

        {102, new OffensiveColossusLanguage() },
        {101, new DefensiveColossusLanguage() },
        {152, new ReaperGarrisionLanguage() },
        {153, new SupporterGarrisionLanguage()},

        {61, new CannonTowerLanguage() },
        {62, new ThunderTowerLanguage() },
        {63, new BlizzardTowerLanguage() },
        {64, new FireTowerLanguage() },

        {51, new SteelGateLanguage() },
        {52, new ThornGateLanguage() },
        {53, new MagicGateLanguage() },
        {54, new MiracleGateLanguage() },

        {601, new VanguardWarshipLanguage()},
        {602, new SupporterWarshipLanguage() },
        {603, new ReaperWarshipLanguage() },
        {604, new CavalryWarshipLanguage() }
    };

    public SFSBuilding(ISFSObject building)
    {
        this.building = building;
    }

    public ISFSObject building { get; private set; }

    public string playerTag
    {
        get { return building.GetUtfString(Params.playerTag); }
    }

    public int buildingId
    {
        get { return building.GetInt(Params.id); }
    }

    public int buildingType
    {
        // Integer division drops the last digit: id 23 gives type 2 and id 503 gives type 50, both
        // keys of buildingNameMap.
        get { return buildingId / 10; }
    }

    public BuildingType buildingTypeEnum
    {
        // Scans every BuildingType value and returns the first whose integer equals buildingType;
        // when none matches it throws, so filterByType and mBuilding also fail for such a
        // building.
        get
        {
            Array arr = Enum.GetValues(typeof(BuildingType));
            foreach (BuildingType buildingType in arr)
            {
                if (this.buildingType == (int)buildingType)
                    return buildingType;
            }
            throw new Exception("Cannot found building type for " + this.buildingType);
        }
    }

    public int buildingLevel
    {
        get { return building.GetInt(Params.lv); }
    }

    public int saving
    {
        get { return building.GetInt(Params.saving); }
    }

    public long collectTime
    {
        get { return building.GetLong(Params.collect_time); }
    }

    public string codeName
    {
        get
        {
            return buildingNameMap[buildingType];
        }
    }

    public string buildingName
    {
        get
        {
            return buildingNameMutilLangs[buildingId].getText();
        }
    }


    public MBuilding mBuilding
    {
        // Looks up master data first by the enum derived from the id, then by the current level.
        get { return MasterDataController.instance.buildingDatas[this.buildingTypeEnum][this.buildingLevel]; }
    }

    public override string ToString()
    {
        return building.ToJson();
    }

    public class Params
    {
        public const String playerTag = "u";
        public const String id = "bi";
        public const String lv = "bl";
        public const String saving = "bs";
        public const String collect_time = "bc";
    }

    public class Utils
    {
        /// <summary>
        /// Each key of obj holds one building record; the result is keyed by the record's own
        /// buildingId rather than by that outer key, and Add throws ArgumentException if two
        /// records share an id.
        /// </summary>
        public static Dictionary<int, SFSBuilding> toDic(ISFSObject obj)
        {
            Dictionary<int, SFSBuilding> dict = new Dictionary<int, SFSBuilding>();
            string[] keys = obj.GetKeys();
            foreach (string key in keys)
            {
                ISFSObject a = obj.GetSFSObject(key);
                SFSBuilding building = new SFSBuilding(a);
                dict.Add(building.buildingId, building);
            }
            return dict;
        }

        public static void merge(Dictionary<int, SFSBuilding> fromDic, Dictionary<int, SFSBuilding> toDic)
        {
            // Writes every entry of fromDic into toDic in place, replacing entries with the same
            // id and leaving ids found only in toDic untouched.
            foreach (var kv in fromDic)
            {
                toDic[kv.Key] = fromDic[kv.Key];
            }
        }

        public static Dictionary<int, SFSBuilding> filterByType(Dictionary<int, SFSBuilding> fromDic, BuildingType buildingType)
        {
            Dictionary<int, SFSBuilding> dict = new Dictionary<int, SFSBuilding>();
            foreach (var kv in fromDic)
            {
                // buildingTypeEnum is evaluated for each entry, so one building with an unmapped
                // type makes the whole filter throw.
                if (kv.Value.buildingTypeEnum == buildingType)
                {
                    dict[kv.Key] = kv.Value;
                }
            }
            return dict;
        }

        public static Dictionary<int, SFSUnit> convertToUnit(Dictionary<int, SFSBuilding> fromDic)
        {
            var units = new Dictionary<int, SFSUnit>();
            foreach (var kv in fromDic)
            {
                // Keeps the outer key and builds each unit from the building's id, level and
                // player tag.
                units.Add(kv.Key,new SFSUnit(kv.Value.buildingId,kv.Value.buildingLevel, kv.Value.playerTag));
            }
            return units;
        }

        public static int calculateMarketStallProduction(Dictionary<int, SFSBuilding> fromDic)
        {
            return calculateTotalProductionRate(fromDic, BuildingType.MARKET_STALL);
        }

        public static int calculateTotalWheatfieldProductionRate(Dictionary<int, SFSBuilding> fromDic)
        {
            return calculateTotalProductionRate(fromDic, BuildingType.WHEAT_FIELD);
        }


        /// <summary>
        /// Sums the master-data hourly rate over all buildings of one type; a level 1 and a level 3
        /// building whose master rates are 100 and 300 give 400, and an empty dictionary gives 0.
        /// </summary>
        public static int calculateTotalProductionRate(Dictionary<int, SFSBuilding> fromDic,BuildingType buildingType)
        {
            Dictionary<int, SFSBuilding> filterDic = filterByType(fromDic, buildingType);
            int totalProductionRate = 0;
            foreach (var kv in filterDic)
            {
                // A building at level 0 or below adds nothing, and no master data lookup is made
                // for it.
                if (kv.Value.buildingLevel > 0)
                {
                    MBuilding mBuilding = MasterDataController.instance.buildingDatas[buildingType][kv.Value.buildingLevel];
                    totalProductionRate += mBuilding.productionRatePerHour;
                }
            }
            return totalProductionRate;
        }
    }
}
