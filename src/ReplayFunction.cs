/// <summary>
/// The replay "f" int; GlobalService.battleEnd4Revenge sends 0 for the world map.
/// </summary>
public enum ReplayFunction
{
    WORLDMAP = 0
}
