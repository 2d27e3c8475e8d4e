/*
 * Exposes a player's builder slots from a server SFS object: two building slots plus one slot each
 * for hero item, unit, spell and rune work. Every property reads its field from the wrapped object
 * on each access, so results follow the object's current contents. A slot counts as busy when its
 * id or type is above zero, or for runes when the rune id string is non-empty. The building
 * helpers take have2Builder to decide whether slot 2 is considered at all.
 */
using Sfs2X.Entities.Data;

public class SFSBuilder
{

    public SFSBuilder(ISFSObject builder)
    {
        this.builder = builder;
    }

    public ISFSObject builder { get; private set; }

    public string playerTag { get { return builder.GetUtfString("u"); } }



    /// <summary>
    /// Ignores have2Builder and checks both slots.
    /// </summary>
    public bool isUpgradeBuilding(int buildingId)
    {
        return building_id_1 == buildingId || building_id_2 == buildingId;
    }

    /// <summary>
    /// Checks slot 1 before slot 2 and returns 0 when neither slot holds buildingId.
    /// </summary>
    public long getBuildingFinishTime(int buildingId)
    {
        if (building_id_1 == buildingId) { return building_finish_time_1; }
        if (building_id_2 == buildingId) { return building_finish_time_2; }
        return 0;
    }

    /// <summary>
    /// Returns slot 2's level whenever slot 1 does not match, including when neither slot holds
    /// buildingId, so the result only means something after isUpgradeBuilding is true.
    /// </summary>
    public int getBuildingLevel(int buildingId)
    {
        return building_id_1 == buildingId ? building_lv_1 : building_lv_2;
    }


    /// <summary>
    /// Counts free building slots, where an id of zero or less is free. With two builders, ids 0
    /// and 0 give 2, ids 12 and 7 give 0, and ids 0 and 12 give 1. With one builder only slot 1
    /// counts, giving 0 or 1.
    /// </summary>
    public int availableBuildingBuilder(bool have2Builder)
    {
        if (have2Builder)
        {
            if (building_id_1 <= 0 && building_id_2 <= 0)
            {
                return 2;
            }
            if (building_id_1 > 0 && building_id_2 > 0)
            {
                return 0;
            }
            return 1;
        }
        else
        {
            return building_id_1 > 0 ? 0 : 1;
        }
    }

    /// <summary>
    /// Uses the same free-slot rule as availableBuildingBuilder and is true whenever that count
    /// would be above zero.
    /// </summary>
    public bool isBuildingBuilderAvailable(bool have2Builder)
    {
        return have2Builder ? (building_id_1 <= 0 || building_id_2 <= 0) : building_id_1 <= 0;
    }

    /// <summary>
    /// With both slots busy, returns the id whose finish time is earlier, and slot 2 on a tie. With
    /// one slot busy it returns that id; with none it returns slot 2's id, which is then zero or
    /// less. With one builder slot 1's id is returned unchecked.
    /// </summary>
    public int smallestFinishTimeBuildingId(bool have2Builder)
    {
        if (have2Builder)
        {
            if (building_id_1 > 0 && building_id_2 > 0)
            {
                return building_finish_time_1 < building_finish_time_2 ? building_id_1 : building_id_2;
            }

            return building_id_1 > 0 ? building_id_1 : building_id_2;
        }

        return building_id_1;
    }

    public int building_id_1 { get { return builder.GetInt("bi"); } }
    public int building_lv_1 { get { return builder.GetInt("bl"); } }
    public long building_finish_time_1 { get { return builder.GetLong("ft"); } }

    public int building_id_2 { get { return builder.GetInt("bi2"); } }
    public int building_lv_2 { get { return builder.GetInt("bl2"); } }
    public long building_finish_time_2 { get { return builder.GetLong("ft2"); } }



    public bool isHeroBuilderAvailable { get { return hero_id <= 0; } }
    public bool isHeroBuilderBusy { get { return hero_id > 0; } }

    /// <summary>
    /// Splits the combined id with GameUtils into hero id and item type and matches both against
    /// the hero slot; rarity and level are not compared.
    /// </summary>
    public bool isUpgradingHeroItem(int collapseHeroItemId)
    {
        int idFromInput = GameUtils.getHeroID(collapseHeroItemId);
        int typeFromInput = GameUtils.getHeroItemType(collapseHeroItemId);
        return idFromInput == hero_id && typeFromInput == hero_item_type;
    }

    public int heroItemId { get { return GameUtils.getHeroItemId(hero_id, hero_item_type, hero_item_rare, hero_item_lv); } }

    public int hero_id { get { return builder.GetInt("hi"); } }
    public int hero_item_type { get { return builder.GetInt("hit"); } }
    public int hero_item_rare { get { return builder.GetInt("hir"); } }
    public int hero_item_lv { get { return builder.GetInt("hil"); } }
    public long hero_finish_time { get { return builder.GetLong("hftl"); } }

    public bool isUnitBuilderAvailable { get { return unit_type <= 0; } }
    public bool isUnitBuilderBusy { get { return !isUnitBuilderAvailable; } }

    public int unit_type { get { return builder.GetInt("uti"); } }

    public int unitId { get { return GameUtils.createUnitID(unit_type, unit_lv); } }

    public int unit_lv { get { return builder.GetInt("uli"); } }

    public long unit_finish_time { get { return builder.GetLong("uftl"); } }

    public bool isSpellBuilderAvailable { get { return spell_type <= 0; } }
    public bool isSpellBuilderBusy { get { return !isSpellBuilderAvailable; } }

    public int spellId
    {
        get
        {
            return GameUtils.createUnitID(spell_type, spell_lv);
        }
    }
    public int spell_type { get { return builder.GetInt("sti"); } }
    public int spell_lv { get { return builder.GetInt("sli"); } }
    public long spell_finish_time { get { return builder.GetLong("sftl"); } }



    /// <summary>
    /// The rune slot is tracked by a string id, so free means null or empty rather than a
    /// non-positive number.
    /// </summary>
    public bool isRuneBuilderAvailable { get { return string.IsNullOrEmpty(rune_uuid); } }
    public bool isRuneBuilderBusy {  get { return !isRuneBuilderAvailable; } }

    public string rune_uuid { get { return builder.GetUtfString("rune_id"); } }
    public int rune_class { get { return builder.GetInt("rune_class"); } }
    public int rune_type { get { return builder.GetInt("rune_type"); } }
    public int rune_gem { get { return builder.GetInt("rune_gem"); } }
    public float rune_percent { get { return builder.GetFloat("rune_percent"); } }
    public long rune_finish_time { get { return builder.GetLong("rune_finishtime"); } }




    public class Params
    {
        public const string playerTag = "u";

        public const string building_id_1 = "bi";
        public const string building_lv_1 = "bl";
        public const string building_finish_time_1 = "ft";

        public const string building_id_2 = "bi2";
        public const string building_lv_2 = "bl2";
        public const string building_finish_time_2 = "ft2";


        /* hero info */
        public const string hero_id = "hi";
        public const string hero_item_type = "hit";
        public const string hero_item_rare = "hir";
        public const string hero_item_lv = "hil";
        public const string hero_finish_time = "hftl";


        /* unit info */
        public const string unit_type = "uti";
        public const string unit_lv = "uli";
        public const string unit_finish_time = "uftl";

        /* spell info */
        public const string spell_type = "sti";
        public const string spell_lv = "sli";
        public const string spell_finish_time = "sftl";

        /* rune info */
        public const string rune_uuid = "rune_id";
        public const string rune_class = "rune_class";
        public const string rune_type = "rune_type";
        public const string rune_gem = "rune_gem";
        public const string rune_percent = "rune_percent";
        public const string rune_finish_time = "rune_finishtime";
    }
}
