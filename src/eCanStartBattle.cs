/// <summary>
/// Four battle start results: can start, or one of three refusal reasons.
/// </summary>
public enum eCanStartBattle
{
    can_start,
    oponent_online,
    out_of_time,
    out_of_turn
}
