/*
 * Wraps a server unit object and derives ids for its level, warship and defense camp from its
 * type. It also combines master unit data with a list of runes into rune bonus totals. Utils
 * builds the default unit, tower and gate sets fresh on each read, and its filter picks the units
 * of one road from a building id. createUnitValue builds a new UnitValue on each call rather than
 * caching one, so the totals follow whatever rune list is passed in.
 */
using System;
using System.Collections.Generic;
using Sfs2X.Entities.Data;

public class SFSUnit
{
    #region Properties

    public ISFSObject unit { get; private set; }

    /// <summary> user tag String </summary>
    public string playerTag { get { return unit.GetUtfString(Params.playerTag); } }

    /// <summary> unit type ID (Int)</summary>
    public int unitType { get { return unit.GetInt(Params.typeID); } }

    /// <summary> unit level (Int)</summary>
    public int unitLevel { get { return unit.GetInt(Params.lv); } }

    /// <summary>
    /// Type times 100 plus level, so type 11 at level 1 gives 1101, which is the key UnitValue uses
    /// to find master unit data.
    /// </summary>
    public int unitIdWithLevel { get { return unitType * 100 + unitLevel; } }
    public int unitIdWithLevel0 { get { return unitType * 100; } }

    /// <summary>
    /// Integer division takes the tens digit of the type, so unit 23 maps to warship 602 and to
    /// defense camp 152.
    /// </summary>
    public int warshipId { get { return 600 + (unitType / 10); } }

    public int defCampId { get { return 150 + (unitType / 10); } }

    #endregion

    public class Utils
    {
        public static Dictionary<int, SFSUnit> toDic(ISFSObject obj)
        {
            var result = new Dictionary<int, SFSUnit>();
            String[] keyNames = obj.GetKeys();
            foreach (String key in keyNames)
            {
                var sfsSpell = new SFSUnit(obj.GetSFSObject(key));
                result.Add(sfsSpell.unitType, sfsSpell);
            }

            return result;
        }

        /// <summary>
        /// Type numbers here are two digits, with the tens digit grouping them; filter relies on
        /// that grouping.
        /// </summary>
        public static Dictionary<int, SFSUnit> allUnits
        {
            get
            {
                var result = new Dictionary<int, SFSUnit>();
                result.Add(11, new SFSUnit(11, 1));
                result.Add(12, new SFSUnit(12, 1));
                result.Add(13, new SFSUnit(13, 1));
                result.Add(14, new SFSUnit(14, 1));
                result.Add(16, new SFSUnit(16, 1));
                result.Add(21, new SFSUnit(21, 1));
                result.Add(22, new SFSUnit(22, 1));
                result.Add(23, new SFSUnit(23, 1));
                result.Add(24, new SFSUnit(24, 1));
                result.Add(26, new SFSUnit(26, 1));
                result.Add(31, new SFSUnit(31, 1));
                result.Add(32, new SFSUnit(32, 1));
                result.Add(33, new SFSUnit(33, 1));
                result.Add(34, new SFSUnit(34, 1));
                result.Add(36, new SFSUnit(36, 1));
                result.Add(41, new SFSUnit(41, 1));
                result.Add(42, new SFSUnit(42, 1));
                result.Add(43, new SFSUnit(43, 1));
                result.Add(44, new SFSUnit(44, 1));
                result.Add(46, new SFSUnit(46, 1));
                return result;
            }
        }

        public static Dictionary<int, SFSUnit> towers
        {
            get
            {
                var result = new Dictionary<int, SFSUnit>();
                result.Add(61, new SFSUnit(61, 1));
                result.Add(62, new SFSUnit(62, 1));
                result.Add(63, new SFSUnit(63, 1));
                result.Add(64, new SFSUnit(64, 1));
                return result;
            }
        }

        public static Dictionary<int, SFSUnit> gates
        {
            get
            {
                var result = new Dictionary<int, SFSUnit>();
                result.Add(51, new SFSUnit(51, 1));
                result.Add(52, new SFSUnit(52, 1));
                result.Add(53, new SFSUnit(53, 1));
                result.Add(54, new SFSUnit(54, 1));
                return result;
            }
        }

        /// <summary>
        /// The last digit of the building id picks the tens group, and both bounds are exclusive.
        /// Building 152 therefore keeps keys 21 to 29 but not 20, which from allUnits gives 21, 22,
        /// 23, 24 and 26.
        /// </summary>
        public static Dictionary<int, SFSUnit> filter(int buildingId, Dictionary<int, SFSUnit> allUnits)
        {
            var result = new Dictionary<int, SFSUnit>();
            int roadNumber = buildingId % 10;
            int min = roadNumber * 10;
            int max = (roadNumber + 1) * 10;
            foreach (KeyValuePair<int, SFSUnit> row in allUnits)
            {
                if (row.Key > min && row.Key < max)
                {
                    result.Add(row.Key, row.Value);
                }
            }
            return result;
        }
    }

    public SFSUnit(ISFSObject unit)
    {
        this.unit = unit;
    }

    /// <summary>
    /// The player tag is written only when it is non-empty.
    /// </summary>
    public SFSUnit(int unitType, int unitLevel, string playerTag = null)
    {
        this.unit = SFSObject.NewInstance();
        this.unit.PutInt(Params.typeID, unitType);
        this.unit.PutInt(Params.lv, unitLevel);
        if (!string.IsNullOrEmpty(playerTag))
        {
            this.unit.PutUtfString(Params.playerTag, playerTag);
        }
    }

    public UnitValue createUnitValue(List<SFSRune> runeList)
    {
        return new UnitValue(this, runeList);
    }

    public class UnitValue
    {
        public SFSUnit sfsUnit { get; private set; }
        public List<SFSRune> sfsRunes { get; private set; }

        public MUnit mUnit { get; private set; }
        public float runeArmorValue { get; private set; }
        public float runeMeleeAtk { get; private set; }
        public float runeRangedAtk { get; private set; }
        public float runeMagicDamageResistance { get; private set; }
        public float runeHP { get; private set; }
        public float runeMagicalDamageBarrierValue { get; private set; }
        public float runeDamageBlock { get; private set; }

        /// <summary>
        /// Master unit data is found by unitIdWithLevel and throws if that id is absent. An empty
        /// rune list leaves every total at zero. For example, a rune meleeAtkPercent of 0.1 on a
        /// unit with meleeAtk 200 adds 20 to runeMeleeAtk.
        /// </summary>
        public UnitValue(SFSUnit sfsUnit, List<SFSRune> sfsRunes)
        {
            this.sfsUnit = sfsUnit;
            this.sfsRunes = sfsRunes;
            mUnit = MasterDataController.instance.unitDatas[sfsUnit.unitIdWithLevel];
            foreach (var sfsRune in sfsRunes)
            {
                var runeValue = sfsRune.runeValue;
                // Armor and magical damage barrier add the rune value directly, while the other
                // stats scale the rune fraction by the unit's base stat; runes stack additively.
                runeArmorValue += runeValue.armorValue;
                runeMeleeAtk += runeValue.meleeAtkPercent * mUnit.meleeAtk;
                runeRangedAtk += runeValue.rangedAtkPercent * mUnit.rangedAtk;
                runeMagicDamageResistance += runeValue.magicDamageResistancePercent * mUnit.magicDamageResistance;
                runeMagicalDamageBarrierValue += runeValue.magicalDamageBarrierValue;
                runeDamageBlock += runeValue.damageBlockPercent * mUnit.damageBlock;
                runeHP += runeValue.hpPercent * mUnit.hp;
            }
        }
    }

    public class Params
    {
        /// <summary> user tag String </summary>
        public const string playerTag = "u";

        /// <summary> unit type ID (Int)</summary>
        public const string typeID = "uti";

        /// <summary> unit level (Int)</summary>
        public const string lv = "uli";
    }
}
