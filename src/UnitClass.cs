/// <summary>
/// Sorts a unit into one of three classes, with Unit as the default value 0.
/// </summary>
public enum UnitClass
{
    Unit,
    Hero,
    Building
}
