/// <summary>
/// Four clan screen tabs, numbered 0 to 3 in declared order.
/// </summary>
public enum ClanComebackTab
{
    TopClan,
    SearchClan,
    ChatDialog,
    TopPlayer
}
