using Sfs2X.Entities.Data;
using UnityEngine;

/// <summary>
/// The player's actions of a battle, in order, as {type, turn} for a retreat or {type, id, x, y, z}
/// for a spell. A replay reads back what a live battle recorded.
/// </summary>
public abstract class BaseUserAction
{
    public const string TYPE = "type";
    public const string TURN = "turn";
    public const string SPELL_ID = "id";
    public const int RETREAT_ACTION = 0;
    public const int SPELL_ACTION = 1;

    protected ISFSArray actions = SFSArray.NewInstance();

    /// <summary>
    /// Retreat at the played turn count.
    /// </summary>
    public void addAction(int turn)
    {
        ISFSObject o = SFSObject.NewInstance();
        o.PutInt(TYPE, RETREAT_ACTION);
        o.PutInt(TURN, turn);
        this.actions.AddSFSObject(o);
    }

    public void addAction(int spellId, Vector3 pos)
    {
        ISFSObject o = SFSObject.NewInstance();
        o.PutInt(TYPE, SPELL_ACTION);
        o.PutInt(SPELL_ID, spellId);
        o.PutFloat("x", pos.x);
        o.PutFloat("y", pos.y);
        o.PutFloat("z", pos.z);
        this.actions.AddSFSObject(o);
    }

    public bool hasRetreat(int turn)
    {
        for (int i = 0; i < this.actions.Size(); i++)
        {
            ISFSObject o = this.actions.GetSFSObject(i);
            if (o.GetInt(TYPE) == RETREAT_ACTION && o.GetInt(TURN) == turn)
            {
                return true;
            }
        }
        return false;
    }
}
