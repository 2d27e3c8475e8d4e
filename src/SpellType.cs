/// <summary>
/// The server's spell types: 1 (spell 100) is Lightning, 1 and 2 deal damage, 4 is the health bonus.
/// </summary>
public enum SpellType
{
    Lightning = 1,
    Meteor = 2,
    Blessing = 4
}
