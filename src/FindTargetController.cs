/*
 * Holds one instance of each of the six target finders behind a lazily created singleton and
 * forwards each battle event to all of them in list order. Callers reach a particular finder
 * through its public field, while the battle drives them together through init and the round,
 * turn, death and reinforcement calls.
 */
using System.Collections.Generic;

/// <summary>
/// Owns one target finder of each kind and passes the battle's events on to all of them.
/// </summary>
public class FindTargetController
{
    private static FindTargetController ins;

    /// <summary>
    /// Creates the instance on the first call; the private constructor makes this the only way to
    /// get one.
    /// </summary>
    public static FindTargetController getIns()
    {
        if (ins == null)
        {
            ins = new FindTargetController();
        }
        return ins;
    }

    public FindRandomTarget findRandomTarget = new FindRandomTarget();
    public FindRandomLeastHPTarget findRandomLeastHPTarget = new FindRandomLeastHPTarget();
    public FindRandomAOETarget findRandomAOETarget = new FindRandomAOETarget();
    public FindLeastHPTarget findLeastHPTarget = new FindLeastHPTarget();
    public FindBestInitHPTarget findBestInitHPTarget = new FindBestInitHPTarget();
    public CavalryAttackFindTarget cavalryAttackFindTarget = new CavalryAttackFindTarget();

    /// <summary>
    /// Holds the same objects as the public fields, so an event reaches the very finder that
    /// callers use; a finder added as a field must also be added here to receive events.
    /// </summary>
    private List<BaseFindTarget> findTargets;

    private FindTargetController()
    {
        this.findTargets = new List<BaseFindTarget> { this.findRandomTarget, this.findRandomLeastHPTarget,
            this.findRandomAOETarget, this.findLeastHPTarget, this.findBestInitHPTarget, this.cavalryAttackFindTarget };
    }

    public void init(BattleTurnController battleController)
    {
        for (int i = 0; i < this.findTargets.Count; i++)
        {
            this.findTargets[i].init(battleController);
        }
    }

    public void onNewRound(int no)
    {
        for (int i = 0; i < this.findTargets.Count; i++)
        {
            this.findTargets[i].onNewRound(no);
        }
    }

    public void onNewTurn(TurnObject turnObject)
    {
        for (int i = 0; i < this.findTargets.Count; i++)
        {
            this.findTargets[i].onNewTurn(turnObject);
        }
    }

    public void onUnitDie(UnitV2 unit)
    {
        for (int i = 0; i < this.findTargets.Count; i++)
        {
            this.findTargets[i].onUnitDie(unit);
        }
    }

    public void battleAddMoreUnits(UnitSide unitSide)
    {
        for (int i = 0; i < this.findTargets.Count; i++)
        {
            this.findTargets[i].battleAddMoreUnits(unitSide);
        }
    }
}
