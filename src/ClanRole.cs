/// <summary>
/// The server's clan role ints.
/// </summary>
public enum ClanRole
{
    NOT_MEMBER = 0,
    MEMBER = 1,
    VICE_LEADER = 8,
    LEADER = 9
}
