/// <summary>
/// The server's rune class ints: 1 for the attack statue (102), 2 for the defence statue (101).
/// CASTLE and ARCHERY are the older names (PlacedRuneBinder: the armory, 101, holds castle runes).
/// </summary>
public enum RuneClass
{
    Attack = 1,
    Defense = 2,
    CASTLE = Defense,
    ARCHERY = Attack
}
