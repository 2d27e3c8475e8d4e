/*
 * Turns the "reward" object in a battle's SFS data into resource amounts, giving 0 or a new empty
 * SFSObject wherever a key is absent. Private getters each read one raw key, named by a
 * ResourceType member's ToString; public properties combine them. The replayMode flag, fixed in
 * the constructor, sends each main property (gold, ticket, diamond and so on) to its replay
 * variant, which yields nothing when the reward's "shield" flag is true. Gold and ticket count
 * only the opponent key in replay. Nothing is cached: every property reads the stored object again
 * on each call.
 */
using UnityEngine;

public class BattleRewardParser
{
    /// <summary>
    /// Never null after the constructor: either the server's reward object or an empty one, so
    /// every getter falls back to its default.
    /// </summary>
    private Sfs2X.Entities.Data.ISFSObject reward;
    /// <summary>
    /// Chosen once at construction; there is no setter, so a parser reads either live or replay
    /// values for its whole life.
    /// </summary>
    private bool replayMode;

    public BattleRewardParser(Sfs2X.Entities.Data.ISFSObject battleData, bool replayMode = false)
    {
        this.replayMode = replayMode;

        // When battleData has no usable "reward" object, an empty one takes its place so later
        // ContainsKey checks fail and getters return defaults.
        this.reward = battleData.GetSFSObject ("reward");
        if (this.reward == null) {
            this.reward = Sfs2X.Entities.Data.SFSObject.NewInstance ();
        }
    }

    private Sfs2X.Entities.Data.ISFSObject getGems(){
        // Both a missing key and an explicit null value give a fresh empty object, so callers can
        // read gems without a null check.
        if (!this.reward.ContainsKey (ResourceType.gems.ToString ()) || this.reward.IsNull(ResourceType.gems.ToString())) {
            return Sfs2X.Entities.Data.SFSObject.NewInstance ();
        }
        return this.reward.GetSFSObject (ResourceType.gems.ToString ());
    }

    private Sfs2X.Entities.Data.ISFSObject getMaterials(){
        if (!this.reward.ContainsKey (ResourceType.materials.ToString ()) || this.reward.IsNull(ResourceType.materials.ToString())) {
            return Sfs2X.Entities.Data.SFSObject.NewInstance ();
        }
        return this.reward.GetSFSObject (ResourceType.materials.ToString ());
    }

    /// <summary>
    /// The integer getters share one rule: 0 when the key is absent, otherwise the stored int.
    /// </summary>
    private int getScrolls(){
        if (!this.reward.ContainsKey (ResourceType.scroll.ToString())) {
            return 0;
        }
        return this.reward.GetInt (ResourceType.scroll.ToString ());
    }

    private int getVP(){
        if (!this.reward.ContainsKey (ResourceType.vp.ToString())) {
            return 0;
        }
        return this.reward.GetInt (ResourceType.vp.ToString());
    }

    private int getPowerStone(){
        if (!this.reward.ContainsKey (ResourceType.powerstone.ToString())) {
            return 0;
        }
        return this.reward.GetInt (ResourceType.powerstone.ToString());
    }

    private int getTicketFromOpponent(){
        if (!this.reward.ContainsKey (ResourceType.ticket.ToString())) {
            return 0;
        }
        return this.reward.GetInt (ResourceType.ticket.ToString());
    }

    /// <summary>
    /// Reads the "ticket_pool" key, which only live-mode ticket adds; replay leaves it out.
    /// </summary>
    private int getTicketFromSystem(){
        if (!this.reward.ContainsKey (ResourceType.ticket_pool.ToString())) {
            return 0;
        }
        return this.reward.GetInt (ResourceType.ticket_pool.ToString());
    }

    private int getDiamond(){
        if (!this.reward.ContainsKey (ResourceType.diamond.ToString())) {
            return 0;
        }
        return this.reward.GetInt (ResourceType.diamond.ToString());
    }

    private int getGoldFromOpponent(){
        if (!this.reward.ContainsKey (ResourceType.gold.ToString())) {
            return 0;
        }
        return this.reward.GetInt (ResourceType.gold.ToString());
    }

    /// <summary>
    /// Reads the "gold_pool" key, which is added to gold only in live mode.
    /// </summary>
    private int getGoldFromSystem(){
        if (!this.reward.ContainsKey (ResourceType.gold_pool.ToString())) {
            return 0;
        }
        return this.reward.GetInt (ResourceType.gold_pool.ToString());
    }

    /// <summary>
    /// The "gold_boost" value, 0 when absent; only goldWithBoost adds it, and gold never does.
    /// </summary>
    public int goldBoost{
        get {
            if (!this.reward.ContainsKey ("gold_boost")) {
                return 0;
            }
            return this.reward.GetInt ("gold_boost");
        }
    }

    /// <summary>
    /// Missing "shield" counts as false, so replay values are only zeroed when the server sends the
    /// flag as true.
    /// </summary>
    public bool hasShield{
        get {
            if (!this.reward.ContainsKey ("shield")) {
                return false;
            }
            return this.reward.GetBool("shield");
        }
    }

    /// <summary>
    /// Example: gold 120 and gold_pool 30 give 150; with gold_boost 20, goldWithBoost gives 170.
    /// </summary>
    public int goldWithoutBoost{
        get {
            return this.getGoldFromOpponent () + this.getGoldFromSystem ();
        }
    }

    public int goldWithBoost{
        get {
            return this.goldWithoutBoost + this.goldBoost;
        }
    }

    /// <summary>
    /// Replay gold drops the pool part: gold 120 and gold_pool 30 give 120, or 0 when shield is
    /// true.
    /// </summary>
    public int goldInReplayMode{
        get {
            if (this.hasShield) {
                return 0;
            }
            return this.getGoldFromOpponent ();
        }
    }

    /// <summary>
    /// Same shield gate as gold; only the "ticket" key counts, not "ticket_pool".
    /// </summary>
    public int ticketInReplayMode{
        get {
            if (this.hasShield) {
                return 0;
            }
            return this.getTicketFromOpponent ();
        }
    }

    /// <summary>
    /// Diamond, powerstone, vp and scroll read the same key in both modes; replay differs only by
    /// the shield gate.
    /// </summary>
    public int diamondInReplayMode{
        get {
            if (this.hasShield) {
                return 0;
            }
            return this.getDiamond ();
        }
    }

    public int powerstoneInReplayMode{
        get {
            if (this.hasShield) {
                return 0;
            }
            return this.getPowerStone ();
        }
    }

    public int vpInReplayMode{
        get {
            if (this.hasShield) {
                return 0;
            }
            return this.getVP ();
        }
    }

    public int scrollInReplayMode{
        get {
            if (this.hasShield) {
                return 0;
            }
            return this.getScrolls ();
        }
    }

    /// <summary>
    /// When shielded, a new empty object is returned rather than null, matching getMaterials' empty
    /// case.
    /// </summary>
    public Sfs2X.Entities.Data.ISFSObject materialsInReplayMode{
        get {
            if (this.hasShield) {
                return Sfs2X.Entities.Data.SFSObject.NewInstance();
            }
            return this.getMaterials ();
        }
    }

    public Sfs2X.Entities.Data.ISFSObject gemsInReplayMode{
        get {
            if (this.hasShield) {
                return Sfs2X.Entities.Data.SFSObject.NewInstance();
            }
            return this.getGems ();
        }
    }

    /// <summary>
    /// Live gold is the base amount without the boost, e.g. 150 rather than 170 in the example
    /// above.
    /// </summary>
    public int gold{
        get {
            if (this.replayMode) {
                return this.goldInReplayMode;
            }
            return this.goldWithoutBoost;
        }
    }

    public int ticket{
        get {
            if (this.replayMode) {
                return this.ticketInReplayMode;
            }
            // In live mode both ticket keys are summed, e.g. ticket 2 and ticket_pool 3 give 5.
            return this.getTicketFromOpponent () + this.getTicketFromSystem ();
        }
    }
    public int powerstone{
        get {
            if (this.replayMode) {
                return this.powerstoneInReplayMode;
            }
            return this.getPowerStone();
        }
    }

    public int vp{
        get {
            if (this.replayMode) {
                return this.vpInReplayMode;
            }
            return this.getVP();
        }
    }

    public int scroll{
        get {
            if (this.replayMode) {
                return this.scrollInReplayMode;
            }
            return this.getScrolls();
        }
    }

    public int diamond{
        get {
            if (this.replayMode) {
                return this.diamondInReplayMode;
            }
            return this.getDiamond();
        }
    }

    public Sfs2X.Entities.Data.ISFSObject materials{
        get {
            if (this.replayMode) {
                return this.materialsInReplayMode;
            }
            return this.getMaterials();
        }
    }

    public Sfs2X.Entities.Data.ISFSObject gems{
        get {
            if (this.replayMode) {
                return this.gemsInReplayMode;
            }
            return this.getGems();
        }
    }

    /// <summary>
    /// Evaluates all twenty properties, each re-reading the reward object; materials and gems are
    /// formatted through their own ToString.
    /// </summary>
    public override string ToString()
    {
        return string.Format("[BattleRewardParser: goldBoost={0}, hasShield={1}, goldWithoutBoost={2}, goldWithBoost={3}, goldInReplayMode={4}, ticketInReplayMode={5}, diamondInReplayMode={6}, powerstoneInReplayMode={7}, vpInReplayMode={8}, scrollInReplayMode={9}, materialsInReplayMode={10}, gemsInReplayMode={11}, gold={12}, ticket={13}, powerstone={14}, vp={15}, scroll={16}, diamond={17}, materials={18}, gems={19}]", goldBoost, hasShield, goldWithoutBoost, goldWithBoost, goldInReplayMode, ticketInReplayMode, diamondInReplayMode, powerstoneInReplayMode, vpInReplayMode, scrollInReplayMode, materialsInReplayMode, gemsInReplayMode, gold, ticket, powerstone, vp, scroll, diamond, materials, gems);
    }
}
