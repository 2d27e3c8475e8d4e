/*
 * Keeps a running rectangle on the ground plane (x and z) around the unit positions fed to update,
 * plus a separate x span for units that are not towers. It can also pick random points just
 * outside that rectangle. The rectangle starts invalidated, so the first update after construction
 * or setInvalidate overwrites every edge instead of widening it. Callers call setInvalidate, then
 * update for each unit, then read sizes, center or out points.
 */
using UnityEngine;

[System.Serializable]
public class ArmyBound
{
    public float top = 0f;
    public float bottom = 0f;
    public float left = 0f;
    public float right = 0f;

    public float leftUnit = 0f;
    public float rightUnit = 0f;

    /// <summary>
    /// True means the next update replaces the edges with that unit's position rather than growing
    /// them.
    /// </summary>
    private bool isInvalidate = true;

    public ArmyBound()
    {
    }

    public BattleTurnController battleTurnController
    {
        get
        {
            return BattleTurnController.getIns();
        }
    }

    public IBattleAdapter battleAdapter { get { return battleTurnController.battleDataAdapter; } }

    public void update(UnitV2 unit)
    {
        this.update(unit.unitLocation.position, unit);
    }

    public void setInvalidate()
    {
        this.isInvalidate = true;
    }

    public void resetUnitBound()
    {
        this.leftUnit = 0f;
        this.rightUnit = 0f;
    }

    void update(Vector3 position, UnitV2 unit)
    {
        // Example: after invalidation a unit at x 3, z 2 sets all four edges to those values; a
        // later unit at x -1 only moves left to -1.
        if (position.z > this.top || this.isInvalidate)
        {
            this.top = position.z;
        }
        if (position.z < this.bottom || this.isInvalidate)
        {
            this.bottom = position.z;
        }
        if (position.x < this.left || this.isInvalidate)
        {
            this.left = position.x;
        }
        if (position.x > this.right || this.isInvalidate)
        {
            this.right = position.x;
        }

        // Towers widen the full bound but not leftUnit/rightUnit, so getUnitSizeX covers only the
        // other units.
        if (!unit.isTower())
        {
            if (position.x < this.leftUnit || this.isInvalidate)
            {
                this.leftUnit = position.x;
            }
            if (position.x > this.rightUnit || this.isInvalidate)
            {
                this.rightUnit = position.x;
            }
        }

        this.isInvalidate = false;
    }

    public float getSizeX()
    {
        return this.right - this.left;
    }

    public float getUnitSizeX()
    {
        return this.rightUnit - this.leftUnit;
    }

    public float getSizeZ()
    {
        return this.top - this.bottom;
    }

    /// <summary>
    /// Returns the middle as (x, z): left -2 and right 6 give x 2.
    /// </summary>
    public Vector2 center()
    {
        return new Vector2(this.left + this.getSizeX() / 2f,
                           this.bottom + this.getSizeZ() / 2f);
    }

    public Vector3 outLeft(float radius)
    {
        // The random coordinate along the edge comes from the battle adapter's random source,
        // reached through the turn controller singleton.
        Vector3 vec = new Vector3();
        vec.x = this.left - radius;
        vec.z = battleAdapter.randomAdapter.random(this.bottom, this.top);
        vec.y = WorldUtil.getY(vec.z);
        return vec;
    }

    public Vector3 outRight(float radius)
    {
        Vector3 vec = new Vector3();
        vec.x = this.right + radius;
        vec.z = battleAdapter.randomAdapter.random(this.bottom, this.top);
        vec.y = WorldUtil.getY(vec.z);
        return vec;
    }

    public Vector3 outTop(float radius)
    {
        Vector3 vec = new Vector3();
        vec.x = battleAdapter.randomAdapter.random(this.left, this.right);
        vec.z = this.top + radius;
        vec.y = WorldUtil.getY(vec.z);
        return vec;
    }

    public Vector3 outBottom(float radius)
    {
        Vector3 vec = new Vector3();
        vec.x = battleAdapter.randomAdapter.random(this.left, this.right);
        // z is kept at -1 or more: bottom 2 with radius 5 gives -3, which is raised to -1.
        vec.z = Mathf.Max(this.bottom - radius, -1);
        vec.y = WorldUtil.getY(vec.z);
        return vec;
    }
}
