/*
 * Lazily created singleton holding one list of Projectile instances per kind. obtain scans that
 * kind's list for an available instance and marks it taken; otherwise it instantiates the prefab
 * named after the kind. Projectile.release sets available back to true so the instance is reused.
 * cleanAllPool destroys every pooled object and forgets the lists.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pools projectiles by kind. Prefabs are "Prefabs/battle/Projectiles/{kind}".
/// </summary>
public class ProjectileSpawnController
{
    public enum Projectiles
    {
        Projectile6400
    }

    private static ProjectileSpawnController ins;

    public static ProjectileSpawnController getIns()
    {
        if (ins == null)
        {
            ins = new ProjectileSpawnController();
        }
        return ins;
    }

    private Dictionary<Projectiles, List<Projectile>> pools = new Dictionary<Projectiles, List<Projectile>>();

    public static Projectile spawn(Projectiles kind)
    {
        return getIns().obtain(kind);
    }

    /// <summary>
    /// Reuses an available projectile of the kind, or instantiates one.
    /// </summary>
    public Projectile obtain(Projectiles kind)
    {
        List<Projectile> pool;
        if (!this.pools.TryGetValue(kind, out pool))
        {
            pool = new List<Projectile>();
            this.pools.Add(kind, pool);
        }
        for (int i = 0; i < pool.Count; i++)
        {
            // A destroyed Unity object compares equal to null, so entries destroyed elsewhere are
            // skipped but stay in the list.
            if (pool[i] != null && pool[i].available)
            {
                pool[i].available = false;
                return pool[i];
            }
        }

        GameObject go = GameObject.Instantiate(Resources.Load<GameObject>("Prefabs/battle/Projectiles/" + kind));
        Projectile projectile = null;
        // Each new enum kind needs a case here naming its component type.
        switch (kind)
        {
            case Projectiles.Projectile6400:
                projectile = go.GetComponent<Projectile6400>();
                break;
        }
        // myTransform is cached before first use because fire and the subclasses read it instead
        // of transform.
        projectile.myTransform = projectile.transform;
        projectile.available = false;
        pool.Add(projectile);
        return projectile;
    }

    public void cleanAllPool()
    {
        foreach (List<Projectile> pool in this.pools.Values)
        {
            for (int i = 0; i < pool.Count; i++)
            {
                if (pool[i] != null)
                {
                    GameObject.Destroy(pool[i].gameObject);
                }
            }
        }
        this.pools.Clear();
    }
}
