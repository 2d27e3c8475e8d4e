/// <summary>
/// The names are the "place" strings of the battle environment.
/// </summary>
public enum BattlePlace
{
    Forest,
    ElfForest,
    Desert,
    Swamp,
    Tomb,
    Winter
}
