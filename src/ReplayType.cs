/// <summary>
/// The replay "type" int; GlobalService.battleEnd4Revenge sends 2 for a city attack.
/// </summary>
public enum ReplayType
{
    ATTACK_CITY = 2
}
