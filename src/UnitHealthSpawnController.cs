/*
 * Pools health-bar objects. obtain reuses the first bar whose unit is null, or loads and
 * instantiates a new one and adds it to the list. updatePosition moves every bound bar onto its
 * unit's healthPoint each time it is called. releaseAllPool unbinds and hides all bars at once. A
 * bar counts as free exactly when its unit is null, and list entries that became null are skipped
 * by all three methods.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pools the units' health bars ("Prefabs/battle/UnitHealth/UnitHealth") and keeps them over their
/// units' healthPoint.
/// </summary>
public class UnitHealthSpawnController : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the most recently awoken controller is the one reached.
    /// </summary>
    public static UnitHealthSpawnController instance { get; private set; }

    private List<UnitHealthController> cacheList = new List<UnitHealthController>();

    private void Awake()
    {
        instance = this;
    }

    public UnitHealthController obtain(UnitV2 unit)
    {
        UnitHealthController health = null;
        for (int i = 0; i < this.cacheList.Count; i++)
        {
            if (this.cacheList[i] != null && this.cacheList[i].unit == null)
            {
                health = this.cacheList[i];
                break;
            }
        }
        if (health == null)
        {
            health = GameObject.Instantiate(Resources.Load<GameObject>("Prefabs/battle/UnitHealth/UnitHealth")).GetComponent<UnitHealthController>();
            // The transform is cached here for reuse by updatePosition.
            health.myTransform = health.transform;
            this.cacheList.Add(health);
        }
        health.unit = unit;
        health.gameObject.SetActive(true);
        return health;
    }

    public void updatePosition()
    {
        for (int i = 0; i < this.cacheList.Count; i++)
        {
            UnitHealthController health = this.cacheList[i];
            if (health != null && health.unit != null && health.unit.healthPoint != null)
            {
                Vector3 position = health.unit.healthPoint.position;
                // Depth is flattened to 0, so every bar lies on one plane whatever the unit's z.
                position.z = 0;
                health.myTransform.position = position;
            }
        }
    }

    public void releaseAllPool()
    {
        for (int i = 0; i < this.cacheList.Count; i++)
        {
            if (this.cacheList[i] != null)
            {
                this.cacheList[i].unit = null;
                this.cacheList[i].gameObject.SetActive(false);
            }
        }
    }
}
