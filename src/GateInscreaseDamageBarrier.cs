/// <summary>
/// Miracle gate bonus: once requireNoTurn turns have passed, the carrier's next hit adds the pool
/// to its damage barrier, one time. The effect then finishes; releasePool drops a pool not yet given.
/// </summary>
public class GateInscreaseDamageBarrier : SkillEffect
{
    private float pool;
    private int requireNoTurn;
    private int turnCount;

    public GateInscreaseDamageBarrier(float pool, int requireNoTurn)
    {
        this.pool = pool;
        this.requireNoTurn = requireNoTurn;
        this.turnCount = 0;
    }

    public override void notifyTurn(TurnObject turnObject)
    {
        this.turnCount++;
    }

    public override float addDamageBarrier(UnitV2 unit)
    {
        if (this.turnCount < this.requireNoTurn || this.pool <= 0)
        {
            return 0;
        }
        float value = this.pool;
        this.releasePool();
        return value;
    }

    public void releasePool()
    {
        this.pool = 0;
        this.isFinished = true;
    }
}
