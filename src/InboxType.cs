/// <summary>
/// The only member has value 1; the default value 0 has no name.
/// </summary>
public enum InboxType
{
    Desc_SingleArena = 1
}
