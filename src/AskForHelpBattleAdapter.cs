/*
 * Builds the player's unit, hero and building tables for a help-request battle from flat keys in
 * the battle data. The requesting player's tag, bucket and time are kept as read-only properties.
 */
using Sfs2X.Entities.Data;

public class AskForHelpBattleAdapter : BaseBattleAdapter
{
    public AskForHelpBattleAdapter(
        string playerTag,
        int bucket,
        long time,
        ISFSObject battleData) : base(battleData)
    {
        this.playerTag = playerTag;
        this.bucket    = bucket;
        this.time      = time;
    }

    public string playerTag { get; private set; }
    public int bucket { get; private set; }
    public long time { get; private set; }

    public override void initPlayerUnitData()
    {
        // Unit groups are top-level keys of battleData here, not nested under "unit". Each group
        // is passed to mergeInts with playerUnits as the target, in the order infantry, supporter,
        // skirmisher, cavalry.
        playerUnits = SFSObject.NewInstance();
        playerInfantry    = SFSObjectUtis.getSFSObjectWithDefaultValue(battleData, "infantry");
        playerSupporter   = SFSObjectUtis.getSFSObjectWithDefaultValue(battleData, "supporter");
        playerSkirmisher  = SFSObjectUtis.getSFSObjectWithDefaultValue(battleData, "skirmisher");
        playerCavalry     = SFSObjectUtis.getSFSObjectWithDefaultValue(battleData, "cavalry");

        SFSObjectUtis.mergeInts(playerInfantry,    playerUnits);
        SFSObjectUtis.mergeInts(playerSupporter, playerUnits);
        SFSObjectUtis.mergeInts(playerSkirmisher, playerUnits);
        SFSObjectUtis.mergeInts(playerCavalry,     playerUnits);
    }

    public override void initPlayerHeroData()
    {
        // Hero groups use the class name with a "-hero" suffix and are merged into playerHeroes in
        // the same class order as the units.
        playerHeroes = SFSObject.NewInstance();
        playerInfantryHeroes        = SFSObjectUtis.getSFSObjectWithDefaultValue(battleData, "infantry-hero");
        playerSupporterHeroes       = SFSObjectUtis.getSFSObjectWithDefaultValue(battleData, "supporter-hero");
        playerSkirmisherHeroes      = SFSObjectUtis.getSFSObjectWithDefaultValue(battleData, "skirmisher-hero");
        playerCavalryHeroes         = SFSObjectUtis.getSFSObjectWithDefaultValue(battleData, "cavalry-hero");

        SFSObjectUtis.mergeIntArray(playerInfantryHeroes, playerHeroes);
        SFSObjectUtis.mergeIntArray(playerSupporterHeroes, playerHeroes);
        SFSObjectUtis.mergeIntArray(playerSkirmisherHeroes, playerHeroes);
        SFSObjectUtis.mergeIntArray(playerCavalryHeroes, playerHeroes);
    }

    public override void initPlayerBuildingData()
    {
        // The gate and tower come from "player_gate" and "player_tower" through the same
        // default-value helper as the unit and hero groups.
        playerGate = SFSObjectUtis.getSFSObjectWithDefaultValue(battleData, "player_gate");
        playerTower = SFSObjectUtis.getSFSObjectWithDefaultValue(battleData, "player_tower");
    }
}
