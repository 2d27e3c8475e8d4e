using Sfs2X.Entities.Data;

/// <summary>
/// Records a live battle's actions for its replay.
/// </summary>
public class BattleUserAction : BaseUserAction
{
    public ISFSArray toSFSArray()
    {
        return this.actions;
    }
}
