/*
 * Wraps a server rune object, exposes its fields, and combines its percent with master rune data
 * to produce stat bonuses. RuneValue is computed once on first access and then cached;
 * SFSUnit.UnitValue reads it to add rune bonuses to a unit. Utils builds a uuid-keyed dictionary
 * from a server container and selects the runes of one class.
 */
using System;
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;

public class SFSRune
{
    #region Properties

    public ISFSObject rune { get; private set; }

    public string playerTag { get { return rune.GetUtfString(Params.playerTag); } }

    public string runeUuid { get { return rune.GetUtfString(Params.runeUuid); } }

    /// <summary>
    /// 1. strenght
    /// 2. Intelligent
    /// 3. Irelevance
    /// </summary>
    public int runeClass { get { return rune.GetInt(Params.runeClass); } }

    /// <summary> type id refer to m_rune.tsv </summary>
    public int runeType { get { return rune.GetInt(Params.runeType); } }

    /// <summary> ex. gem = 5 . mean price 5 </summary>
    public int runeGem { get { return rune.GetInt(Params.runeGem); } }

    public float runePercent { get { return rune.GetFloat(Params.runePercent); } }
    /// <summary>
    /// Scales the fraction to a whole percent and rounds down, so 0.255 becomes 25.
    /// </summary>
    public int runePercentInt { get { return Mathf.FloorToInt(runePercent * 100); } }

    public long expireTime { get { return rune.GetLong(Params.expireTime); } }
    /// <summary>
    /// The comparison is strictly greater, so a rune counts as expired only after its expire time
    /// has passed; the current time is read on every access.
    /// </summary>
    public bool isExpire { get { return GameUtils.getCurrentTimeJava() > expireTime; } }

    private RuneValue _runeValue;
    public RuneValue runeValue
    {
        get
        {
            if (_runeValue == null)
            {
                _runeValue = new RuneValue(this);
            }
            return _runeValue;
        }
    }

    /// <summary>
    /// Looked up in master data on every access; throws if the type is unknown there.
    /// </summary>
    public MRune mRune { get { return MasterDataController.instance.runeDatas[runeType]; } }

    #endregion

    public class Utils
    {
        /// <summary>
        /// Keyed by each rune's uuid rather than by the container key; a duplicate uuid makes Add
        /// throw.
        /// </summary>
        public static Dictionary<string, SFSRune> toDic(ISFSObject obj)
        {
            var result = new Dictionary<string, SFSRune>();
            String[] keyNames = obj.GetKeys();
            foreach (String key in keyNames)
            {
                var sfsRune = new SFSRune(obj.GetSFSObject(key));
                result.Add(sfsRune.runeUuid, sfsRune);
            }

            return result;
        }

        /// <summary>
        /// Matches the stored class number against the enum value; Add throws if two runes share a
        /// uuid, even when their input keys differ.
        /// </summary>
        public static Dictionary<string, SFSRune> filterRunes(Dictionary<string, SFSRune> userRunes,RuneClass runeClass)
        {
            var result = new Dictionary<string, SFSRune>();
            foreach(var sfsRune in userRunes.Values)
            {
                if(sfsRune.runeClass == (int)runeClass)
                {
                    result.Add(sfsRune.runeUuid, sfsRune);
                }
            }
            return result;
        }
    }


    public SFSRune(ISFSObject rune)
    {
        this.rune = rune;
    }

    public class Params
    {
        /// <summary> player tag </summary>
        public const string playerTag = "u";

        /// <summary> rune server unique id </summary>
        public const string runeUuid = "rune_id";

        public const string runeClass = "rune_class";

        public const string runeType = "rune_type";

        /// <summary> ex. gem = 5 . mean price 5 </summary>
        public const string runeGem = "rune_gem";

        public const string runePercent = "rune_percent";

        public const string expireTime = "expire_time";
    }

    public class RuneValue
    {
        public SFSRune sfsRune { get; private set; }
        public float armorValue { get; private set; }
        public float meleeAtkPercent { get; private set; }
        public float rangedAtkPercent { get; private set; }
        public float magicDamageResistancePercent { get; private set; }
        public float hpPercent { get; private set; }
        public float magicalDamageBarrierValue { get; private set; }
        public float damageBlockPercent { get; private set; }

        /// <summary>
        /// Armor and magical damage barrier multiply the rune fraction by the master value
        /// directly, while the other stats also divide by 100. With runePercent 0.5 and a master
        /// melee percent of 20, meleeAtkPercent is 0.5 * 20 / 100 = 0.1.
        /// </summary>
        public RuneValue(SFSRune sfsRune)
        {
            this.sfsRune = sfsRune;
            var mRune = MasterDataController.instance.runeDatas[sfsRune.runeType];
            armorValue = sfsRune.runePercent * mRune.armor_percent;
            meleeAtkPercent = sfsRune.runePercent * mRune.melee_atk_percent/100;
            rangedAtkPercent = sfsRune.runePercent * mRune.ranged_atk_percent / 100;
            magicDamageResistancePercent = sfsRune.runePercent * mRune.magic_damage_resistance_percent / 100;
            hpPercent = sfsRune.runePercent * mRune.hpPercent / 100;
            magicalDamageBarrierValue = sfsRune.runePercent * mRune.magical_damage_barrier_percent;
            damageBlockPercent = sfsRune.runePercent * mRune.damage_block_percent / 100;
        }
    }
}
