/// <summary>
/// Battle side of a unit; spawning compares it with the blue side to pick colours.
/// </summary>
public enum UnitSide
{
    Left,
    Right
}
