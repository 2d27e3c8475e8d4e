/*
 * Delayed area spell. A unit target is reduced to its position, and spend decides whether the cast
 * goes ahead. The point is stored in a field that explode reads when Invoke fires it casterTime
 * seconds later. Damage goes through DamageCalculator with no attacker unit.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Meteor: after casterTime seconds, atk magic damage to every enemy within radius of the point.
/// </summary>
public class MeteorSpell : Spell
{
    [Header("GameDesign.")]
    public float radius = 2f;
    public float casterTime = 3f;

    /// <summary>
    /// Holds a single point, so a second cast before the first explodes overwrites it and both
    /// scheduled explosions land there.
    /// </summary>
    private Vector3 point;

    public override void use(UnitV2 target)
    {
        if (target != null)
        {
            this.use(target.myTransform.position);
        }
    }

    public void use(Vector3 position)
    {
        if (!this.spend(position))
        {
            return;
        }
        this.point = position;
        this.Invoke("explode", this.casterTime);
    }

    private void explode()
    {
        SoundEffectController.spawn0(SoundType.Thunder, false);
        List<UnitV2> enemies = this.battleController.getOponentUnits();
        for (int i = enemies.Count - 1; i >= 0; i--)
        {
            if (Vector3.Distance(enemies[i].myTransform.position, this.point) <= this.radius)
            {
                DamageCalculator.getIns().makeDamage(this.atk, UnityType.Magic, enemies[i], null, AttackType.Ranged, false);
            }
        }
    }
}
