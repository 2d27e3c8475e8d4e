using UnityEngine;

/// <summary>
/// A recorded spell: which one, and where (the target unit's position, or the meteor point).
/// </summary>
public class SpellAction
{
    public int spellId;
    public Vector3 position;

    public SpellAction(int spellId, Vector3 position)
    {
        this.spellId = spellId;
        this.position = position;
    }
}
