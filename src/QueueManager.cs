/*
 * Static accessors over one shared ISFSObject, myQueue. Each property reads its key on every
 * access, so values always follow whatever object is currently assigned. Two building slots are
 * held, and the helpers compare a building id against both.
 */
using Sfs2X.Entities.Data;

/// <summary>
/// Static view of the player's worker queues ("queues" of the last reply); same keys as SFSBuilder.
/// </summary>
public class QueueManager {
    /// <summary>
    /// Public and shared: every getter reads whichever object is assigned here.
    /// </summary>
    public static ISFSObject myQueue = SFSObject.NewInstance();

    public static int buildingId1 { get { return myQueue.GetInt(SFSBuilder.Params.building_id_1); } }
    public static int buildingId2 { get { return myQueue.GetInt(SFSBuilder.Params.building_id_2); } }

    public static int heroId { get { return myQueue.GetInt(SFSBuilder.Params.hero_id); } }
    public static int itemType { get { return myQueue.GetInt(SFSBuilder.Params.hero_item_type); } }
    public static int itemRare { get { return myQueue.GetInt(SFSBuilder.Params.hero_item_rare); } }
    public static int itemLv { get { return myQueue.GetInt(SFSBuilder.Params.hero_item_lv); } }
    /// <summary>
    /// Finish times are read with GetLong while ids and levels use GetInt, so each key's stored
    /// type must match.
    /// </summary>
    public static long heroFinishTime { get { return myQueue.GetLong(SFSBuilder.Params.hero_finish_time); } }

    public static int unitType { get { return myQueue.GetInt(SFSBuilder.Params.unit_type); } }
    public static int unitLv { get { return myQueue.GetInt(SFSBuilder.Params.unit_lv); } }
    public static long unitFinishTime { get { return myQueue.GetLong(SFSBuilder.Params.unit_finish_time); } }

    public static int spellType { get { return myQueue.GetInt(SFSBuilder.Params.spell_type); } }
    public static int spellLv { get { return myQueue.GetInt(SFSBuilder.Params.spell_lv); } }
    public static long spellFinishTime { get { return myQueue.GetLong(SFSBuilder.Params.spell_finish_time); } }

    public static string r_UUID { get { return myQueue.GetUtfString(SFSBuilder.Params.rune_uuid); } }
    public static int runeClass { get { return myQueue.GetInt(SFSBuilder.Params.rune_class); } }
    public static int runeType { get { return myQueue.GetInt(SFSBuilder.Params.rune_type); } }
    public static int gemType { get { return myQueue.GetInt(SFSBuilder.Params.rune_gem); } }
    public static long runeFinishTime { get { return myQueue.GetLong(SFSBuilder.Params.rune_finish_time); } }

    public static bool isUpgrading(int buildingId)
    {
        return buildingId1 == buildingId || buildingId2 == buildingId;
    }

    /// <summary> 0 when neither building slot holds the id. </summary>
    public static long getBuildingFinishTime(int buildingId)
    {
        // Slot 1 is checked first, so if both slots held the same id, slot 1's finish time is
        // returned.
        if (buildingId1 == buildingId) { return myQueue.GetLong(SFSBuilder.Params.building_finish_time_1); }
        if (buildingId2 == buildingId) { return myQueue.GetLong(SFSBuilder.Params.building_finish_time_2); }
        return 0;
    }

    public static int getTotalBuildersInUsed()
    {
        // A slot counts as busy only when its id is positive: ids 12 and 0 give 1 builder in use,
        // ids 12 and 7 give 2.
        return (buildingId1 > 0 ? 1 : 0) + (buildingId2 > 0 ? 1 : 0);
    }
}
