/// <summary>
/// The hundreds of a gem type (MRune.runeColor); the four colours of the rune gems 101 to 403.
/// </summary>
public enum RuneColor
{
    Red = 1,
    Green = 2,
    Purple = 3,
    Blue = 4
}
