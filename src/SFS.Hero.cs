/*
 * Wraps a server-sent hero object and derives several things from it: the building the hero
 * belongs to, per-item rarity and level maps, a numeric id for each item built from those values,
 * and the summed stats of those items from master data. The lazy properties chain together:
 * collapseItemIdMap reads itemRareMap and itemLevelMap, and HeroValue reads collapseItemIdMap when
 * it is constructed. Each lazy map is built once from the wrapped object and then cached, so later
 * edits to that object are not reflected. Utils turns a keyed container of heroes into a
 * dictionary, builds default heroes and groups heroes by building.
 */
using System;
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;

public class SFSHero
{
    #region Properties

    public ISFSObject hero { get; private set; }

    public string playerTag { get { return hero.GetUtfString(Params.KEY_PLAYER_TAG_STRING); } }

    public int heroId { get { return hero.GetInt(Params.KEY_HERO_ID_INT); } }
    /// <summary>
    /// Integer division keeps the hundreds digit of the id, so hero 203 gives 130 + 2 = 132;
    /// filterByBuildingId reverses this with buildingId % 130.
    /// </summary>
    public int buildingId { get { return 130 + (heroId / 100); } }

    public ISFSObject itemRare { get { return hero.GetSFSObject(Params.KEY_ITEM_RARE_MAP); } }
    private Dictionary<int, int> _itemRareMap;
    /// <summary>
    /// Parses each string key of the rarity object as an int; int.Parse throws on a non-numeric
    /// key, and Add throws if two keys parse to the same number.
    /// </summary>
    public Dictionary<int, int> itemRareMap
    {
        get
        {
            if (_itemRareMap == null)
            {
                _itemRareMap = new Dictionary<int, int>();
                var keyArray = itemRare.GetKeys();
                foreach (var keyStr in keyArray)
                {
                    _itemRareMap.Add(int.Parse(keyStr), itemRare.GetInt(keyStr));
                }
            }
            return _itemRareMap;
        }
    }
    /// <summary>
    /// Each of these four getters reads a fixed item-type key and throws KeyNotFoundException if
    /// the hero's rarity map lacks it.
    /// </summary>
    public int weaponRare { get { return itemRareMap[1]; } }
    public int armorRare { get { return itemRareMap[4]; } }
    public int helmetRare { get { return itemRareMap[3]; } }
    public int accessoryRare { get { return itemRareMap[2]; } }

    public ISFSObject itemLevel { get { return hero.GetSFSObject(Params.KEY_ITEM_LEVEL_MAP); } }
    private Dictionary<int, int> _itemLevelMap;
    /// <summary>
    /// Built the same way as itemRareMap and keyed by the same item types; collapseItemIdMap
    /// expects every rarity key to also have a level here.
    /// </summary>
    public Dictionary<int, int> itemLevelMap
    {
        get
        {
            if (_itemLevelMap == null)
            {
                _itemLevelMap = new Dictionary<int, int>();
                var keyArray = itemLevel.GetKeys();
                foreach (var keyStr in keyArray)
                {
                    _itemLevelMap.Add(int.Parse(keyStr), itemLevel.GetInt(keyStr));
                }
            }
            return _itemLevelMap;
        }
    }

    private HeroValue _heroValue;
    /// <summary>
    /// Created on first access; its constructor walks collapseItemIdMap and master hero item data,
    /// so that data must already be loaded when this is first read.
    /// </summary>
    public HeroValue heroValue
    {
        get
        {
            if (_heroValue == null)
            {
                _heroValue = new HeroValue(this);
            }
            return _heroValue;
        }
    }

    /// <summary>
    /// Iterates the rarity map and looks up the level for the same item type, so a rarity key
    /// missing from the level map throws KeyNotFoundException. For the default hero 101, item type
    /// 1 gets createItemCollapseId(101, 1, 1, 1) = 101111.
    /// </summary>
    private Dictionary<int, int> _collapseItemIdMap;
    ///<summary> key -> itemtype, value -> collapseId </summary>
    public Dictionary<int, int> collapseItemIdMap
    {
        get
        {
            if (_collapseItemIdMap == null)
            {
                _collapseItemIdMap = new Dictionary<int, int>();
                var rareMap = itemRareMap;
                var lvMap = itemLevelMap;
                foreach (KeyValuePair<int, int> row in rareMap)
                {
                    var collapsId = createItemCollapseId(heroId, row.Key, row.Value, lvMap[row.Key]);
                    _collapseItemIdMap.Add(row.Key, collapsId);
                }
            }
            return _collapseItemIdMap;
        }
    }

    #endregion

    #region Constructors

    public SFSHero(ISFSObject hero)
    {
        this.hero = hero;
    }

    public SFSHero(int heroId)
    {
        // Gives the hero rarity 1 and level 1 for item types 1 to 4, the same keys the four rarity
        // getters read; no player tag is set.
        hero = SFSObject.NewInstance();
        var heroRareMap = SFSObject.NewInstance();
        var heroLvMap = SFSObject.NewInstance();
        for (int i = 1; i < 5; i++)
        {
            var iStr = i.ToString();
            heroRareMap.PutInt(iStr, 1);
            heroLvMap.PutInt(iStr, 1);
        }
        hero.PutInt(Params.KEY_HERO_ID_INT, heroId);
        hero.PutSFSObject(Params.KEY_ITEM_RARE_MAP, heroRareMap);
        hero.PutSFSObject(Params.KEY_ITEM_LEVEL_MAP, heroLvMap);
    }

    #endregion

    #region BusinessLogic

    /// <summary>
    /// Joins the decimal digits of the four numbers as text and parses the result, so (101, 2, 3,
    /// 4) becomes "101234" and then 101234. int.Parse throws OverflowException once the joined
    /// digits exceed int.MaxValue.
    /// </summary>
    public static int createItemCollapseId(int heroId, int itemType, int rare, int level)
    {
        var tmp = string.Empty + heroId + itemType + rare + level;
        return int.Parse(tmp);
    }
    #endregion

    public class Utils
    {
        /// <summary>
        /// The result is keyed by the hero id stored inside each entry, not by the outer key; Add
        /// throws if two entries share a hero id.
        /// </summary>
        public static Dictionary<int, SFSHero> toDic(ISFSObject obj)
        {
            var result = new Dictionary<int, SFSHero>();
            String[] keyNames = obj.GetKeys();
            foreach (String key in keyNames)
            {
                ISFSObject mHero = obj.GetSFSObject(key);
                var sfsHero = new SFSHero(mHero);
                result.Add(sfsHero.heroId, sfsHero);
            }

            return result;
        }

        /// <summary>
        /// Builds a new dictionary of new default heroes on every read, so a caller may modify it
        /// without affecting later reads.
        /// </summary>
        public static Dictionary<int, SFSHero> allHeroes
        {
            get
            {
                var result = new Dictionary<int, SFSHero>();
                result.Add(101, new SFSHero(101));
                result.Add(102, new SFSHero(102));
                result.Add(103, new SFSHero(103));
                result.Add(104, new SFSHero(104));
                result.Add(201, new SFSHero(201));
                result.Add(202, new SFSHero(202));
                result.Add(203, new SFSHero(203));
                result.Add(301, new SFSHero(301));
                result.Add(302, new SFSHero(302));
                result.Add(303, new SFSHero(303));
                result.Add(401, new SFSHero(401));
                result.Add(402, new SFSHero(402));
                result.Add(499, new SFSHero(499));
                return result;
            }
        }

        /// <summary>
        /// Only building ids 131 to 134 are accepted; any other value throws. For 132, requireDivi
        /// is 2, and heroes whose dictionary key has hundreds digit 2 are returned (201, 202 and
        /// 203 from allHeroes).
        /// </summary>
        public static Dictionary<int, SFSHero> filterByBuildingId(int buildingId, Dictionary<int, SFSHero> allHeroes)
        {
            if (buildingId > 130 && buildingId < 135)
            {
                var result = new Dictionary<int, SFSHero>();
                int requireDivi = buildingId % 130;
                foreach (KeyValuePair<int, SFSHero> row in allHeroes)
                {
                    if (row.Key/100 == requireDivi)
                    {
                        result[row.Key] = row.Value;
                    }
                }
                return result;
            }
            else
            {
                throw new System.Exception("Invalid param: "+buildingId);
            }
        }
    }

    /// <summary>
    /// Sums hp, armor, both attacks and power over every item, looking each collapse id up in
    /// master hero item data; an id absent there throws KeyNotFoundException.
    /// </summary>
    public class HeroValue
    {
        public SFSHero sfsHero { get; private set; }
        public int hp { get; private set; }
        public int armor { get; private set; }
        public int meleeAtk { get; private set; }
        public int rangedAtk { get; private set; }
        public int power { get; private set; }

        public HeroValue(SFSHero sfsHero)
        {
            this.sfsHero = sfsHero;
            var map = sfsHero.collapseItemIdMap;
            foreach (KeyValuePair<int, int> row in map)
            {
                MHeroItem heroItem = MasterDataController.instance.heroItemDatas[row.Value];
                hp += heroItem.hp;
                armor += heroItem.armor;
                meleeAtk += heroItem.meleeAtk;
                rangedAtk += heroItem.rangedAtk;
                power += heroItem.power;
            }
        }
    }


    /// <summary>
    /// Field keys read from and written to the wrapped hero object.
    /// </summary>
    public class Params
    {
        /// <summary> user tag String </summary>
        public const string KEY_PLAYER_TAG_STRING = "u";
        /// <summary> hero id Int </summary>
        public const string KEY_HERO_ID_INT = "hi";
        /// <summary> map hero's pices ( ISFSObject )</summary>
        public const string KEY_ITEM_RARE_MAP = "hir";
        /// <summary> map hero's pices lv ( ISFSObject )</summary>
        public const string KEY_ITEM_LEVEL_MAP = "hil";
    }
}
