/// <summary>
/// Matchmaking closes 24 hours (86,400,000 ms) before the war ends, compared against server time in
/// ms. An end time of 90,000,000 gives 3,600,000.
/// </summary>
public class ClanWarTimeCalculator
{
    const long H24 = 86400000;

    public long clanwarEndTime { get; private set; }
    public long matchMakingEndTime { get; private set; }

    public ClanWarTimeCalculator(long clanwarEndTime)
    {
        this.clanwarEndTime = clanwarEndTime;
        this.matchMakingEndTime = this.clanwarEndTime - H24;
    }
    public bool isEndMatchMaking()
    {
        return this.matchMakingEndTime < SmartFoxConnection.serverTime;
    }
    public long remainTimeEndMatchMaking()
    {
        return this.matchMakingEndTime - SmartFoxConnection.serverTime;
    }
}
