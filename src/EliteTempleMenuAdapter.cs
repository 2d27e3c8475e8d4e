/// <summary>
/// Menu adapter with no members of its own; all of its behaviour comes from BaseMenuAdapter.
/// </summary>
public class EliteTempleMenuAdapter : BaseMenuAdapter
{
}
