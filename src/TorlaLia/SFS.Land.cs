/*
 * Wraps a server land record, giving its owner, land id, battle type, opponent and reward, and
 * provides a builder that creates or edits such records. The reward is stored as a JSON string and
 * turned into a BattleReward on first access, then cached. SFSLandUtils does several jobs: it
 * turns a server container into a land-id-keyed dictionary, merges dictionaries, counts owned and
 * battle lands, derives hourly production from the user level, and groups lands into regions by
 * the tens part of their id.
 */
using Sfs2X.Entities.Data;
using System;
using System.Collections.Generic;

namespace TorlaLia
{
    public class SFSLand
    {
        #region Properties

        public ISFSObject land { get; private set; }

        public string playerTag { get { return land.GetUtfString(DBLand.playerTag); } }

        public int landId { get { return land.GetInt(DBLand.landId); } }

        public int getBattleType { get { return land.GetInt(DBLand.battleType); } }

        /// <summary>
        /// Returns an empty string when the key is absent instead of reading a missing key.
        /// </summary>
        public string opponent
        {
            get
            {
                if (land.ContainsKey(DBLand.opponent))
                {
                    return land.GetUtfString(DBLand.opponent);
                }
                return string.Empty;
            }
        }

        public string opponentName { get { return land.GetUtfString(DBLand.opponentName); } }

        public int opponentLevel { get { return land.GetInt(DBLand.opponentLevel); } }

        private BattleReward _battleReward;
        /// <summary>
        /// Null and strings of two characters or fewer, such as "{}", skip JSON parsing and use an
        /// empty object. The result is cached, so a later change to the reward field is not seen
        /// here.
        /// </summary>
        public BattleReward battleReward
        {
            get
            {
                if (_battleReward == null)
                {
                    var rewardStr = reward;
                    var rewardObj = SFSObject.NewInstance();
                    if (rewardStr != null && rewardStr.Length > 2)
                    {
                        rewardObj = SFSObject.NewFromJsonData(rewardStr);
                    }
                    _battleReward = BattleReward.builder().with(rewardObj).build();
                }
                return _battleReward;
            }
        }

        /// <summary>
        /// Uses a stricter length than battleReward, so a three- or four-character reward string is
        /// parsed there yet reported as absent here.
        /// </summary>
        public bool containsReward { get { return reward != null && reward.Length > 4; } }

        public string reward { get { return land.GetUtfString(DBLand.reward); } }

        public long updateTime { get { return land.GetLong(DBLand.updateTime); } }
        #endregion

        public class DBLand
        {
            public const string playerTag = "u";
            public const string landId = "i";
            /// <summary>
            /// 0 -> village , 1 -> NPC battle , 2 -> Eneemy battle
            /// </summary>
            public const string battleType = "type";
            public const string opponent = "et";
            public const string opponentName = "name";
            public const string opponentLevel = "lv";
            public const string reward = "reward";
            public const string updateTime = "up_time";
        }

        public SFSLand(ISFSObject land)
        {
            this.land = land;
        }

        /// <summary>
        /// Each with method writes into the object held by the builder and returns the builder for
        /// chaining; build wraps that same object without copying it.
        /// </summary>
        public class Builder
        {
            private ISFSObject land = SFSObject.NewInstance();

            public Builder() { }

            /// <summary>
            /// Round-trips through JSON to get a separate object, so later with calls do not change
            /// the source land.
            /// </summary>
            public Builder with(SFSLand fromLand)
            {
                this.land = SFSObject.NewFromJsonData(fromLand.land.ToJson());
                return this;
            }

            /// <summary>
            /// Keeps the given object itself, so later with calls write into it.
            /// </summary>
            public Builder with(ISFSObject landData)
            {
                this.land = landData;
                return this;
            }

            public Builder withPlayerTag(string playerTag)
            {
                this.land.PutUtfString(DBLand.playerTag, playerTag);
                return this;
            }

            public Builder withLandId(int landId)
            {
                this.land.PutInt(DBLand.landId, landId);
                return this;
            }

            public Builder withBattleType(int landType)
            {
                this.land.PutInt(DBLand.battleType, landType);
                return this;
            }

            public Builder withOponent(string opponent)
            {
                this.land.PutUtfString(DBLand.opponent, opponent);
                return this;
            }

            public Builder withOpponentName(string opponentName)
            {
                this.land.PutUtfString(DBLand.opponentName, opponentName);
                return this;
            }

            public Builder withOpponentLevel(int opponentLevel)
            {
                this.land.PutInt(DBLand.opponentLevel, opponentLevel);
                return this;
            }

            public Builder withReward(string reward)
            {
                this.land.PutUtfString(DBLand.reward, reward);
                return this;
            }

            public Builder withUpdateTime(long updateTime)
            {
                this.land.PutLong(DBLand.updateTime, updateTime);
                return this;
            }

            public SFSLand build()
            {
                return new SFSLand(this.land);
            }

        }

        /// <summary>
        /// Returns the wrapped object itself, not a copy.
        /// </summary>
        public ISFSObject build()
        {
            return land;
        }

        public static Builder builder()
        {
            return new Builder();
        }
    }

    public class SFSLandUtils
    {
        /// <summary>
        /// Keyed by the land type number that battleType holds; the entries are listed out of
        /// numeric order, but lookup is by key.
        /// </summary>
        public static readonly Dictionary<int, string> landTypePrefabName = new Dictionary<int, string>
        {
            { 0, "Village" },
            { 1, "NPCLand" },
            { 2, "EnermyBase" },
            { 3, "BlackFortress"},
            { 5, "Invasion" },
            { 4, "DarkPortal" },
            { 9, "Pyramid" },
            { 7, "Ruins" },
            { 6, "SkyPiratePortal" },
            { 8, "TrainingCamp" },
        };

        /// <summary>
        /// Keyed by the land id stored in each record; a duplicate id makes Add throw.
        /// </summary>
        public static Dictionary<int, SFSLand> toDictionary(ISFSObject userLands)
        {
            var result = new Dictionary<int, SFSLand>();
            String[] keyNames = userLands.GetKeys();
            foreach (String key in keyNames)
            {
                ISFSObject mLand = userLands.GetSFSObject(key);

                SFSLand sfsLand = SFSLand.builder().with(mLand ).build();
                result.Add(sfsLand.landId, sfsLand);
            }

            return result;
        }

        /// <summary>
        /// Modifies and returns root itself; a land already in root with the same id is replaced by
        /// the one from range.
        /// </summary>
        public static Dictionary<int, SFSLand> addRange(Dictionary<int, SFSLand> root, Dictionary<int, SFSLand> range)
        {
            foreach (var toAdd in range.Values)
            {
                root[toAdd.landId] = toAdd;
            }

            return root;
        }

        /// <summary>
        /// Counts the lands of type 0 and multiplies by the hourly production for the user's level,
        /// so 3 such lands at 50 per hour give 150. A level missing from master village data
        /// throws.
        /// </summary>
        public static int calculateTotalMyLandProduction(int userLevel, Dictionary<int, SFSLand> landMap)
        {
            int myLands = countMyLand(landMap);

            MVillage villageData = MasterDataController.instance.villageDatas[userLevel];
            return myLands * villageData.productionPerHour;
        }

        public static int countMyLand(Dictionary<int, SFSLand> landMap)
        {
            int returnVar = 0;
            foreach (var sfsLand in landMap.Values)
            {
                if (sfsLand.getBattleType == 0)
                {
                    returnVar = returnVar + 1;
                }
            }
            return returnVar;
        }

        /// <summary>
        /// Counts types 1 and 2 together; type 0 and any other types are left out.
        /// </summary>
        public static int countTakenLand(Dictionary<int, SFSLand> landMap)
        {
            int returnVar = 0;
            foreach (var sfsLand in landMap.Values)
            {
                if (sfsLand.getBattleType == 2 || sfsLand.getBattleType == 1)
                {
                    returnVar = returnVar + 1;
                }
            }
            return returnVar;
        }

        /// <summary>
        /// The region is the land id without its last digit, so land 47 belongs to region 4.
        /// </summary>
        public static Dictionary<int, SFSLand> filterRegionLands(int regionID, Dictionary<int, SFSLand> landMap)
        {
            Dictionary<int, SFSLand> returnVar = new Dictionary<int, SFSLand>();
            foreach (var sfsLand in landMap.Values)
            {
                if ((sfsLand.landId / 10) == regionID)
                {
                    returnVar.Add(sfsLand.landId, sfsLand);
                }
            }
            return returnVar;
        }

        /// <summary>
        /// Lists each region once, in the dictionary's enumeration order; an empty map gives an
        /// empty list.
        /// </summary>
        public static List<int> filterUnlockRegion(Dictionary<int, SFSLand> landMap)
        {
            List<int> returnVar = new List<int>();
            int region = 0;
            foreach (var sfsLand in landMap.Values)
            {
                region = sfsLand.landId / 10;
                if (!returnVar.Contains(region))
                {
                    returnVar.Add(region);
                }
            }

            return returnVar;
        }
    }
}
