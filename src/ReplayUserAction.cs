using Sfs2X.Entities.Data;
using UnityEngine;

/// <summary>
/// A recorded battle's actions. getSpellAction hands the spells out one at a time, in order.
/// </summary>
public class ReplayUserAction : BaseUserAction
{
    private int spellIndex = -1;

    public ReplayUserAction(ISFSArray actions)
    {
        this.actions = actions;
    }

    /// <summary>
    /// The next recorded spell, or null when none is left.
    /// </summary>
    public SpellAction getSpellAction()
    {
        for (this.spellIndex++; this.spellIndex < this.actions.Size(); this.spellIndex++)
        {
            ISFSObject o = this.actions.GetSFSObject(this.spellIndex);
            if (o.GetInt(TYPE) == SPELL_ACTION)
            {
                return new SpellAction(o.GetInt(SPELL_ID), new Vector3(o.GetFloat("x"), o.GetFloat("y"), o.GetFloat("z")));
            }
        }
        return null;
    }
}
