/*
 * Hands out battle FX, reusing a cached one of the requested type whose isAvailable is true before
 * instantiating its prefab. Every spawned FX stays in cacheList until cleanAllPool destroys them
 * all, so updatePosition reaches idle ones too. spawn0 and getIns need Awake to have run first.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pools the battle's simple FX by type ("Prefabs/battle/FX/{type}"); an FX goes back to the
/// pool when it calls its own release.
/// </summary>
public class FXSpawnController : MonoBehaviour
{
    private static FXSpawnController ins;

    public static FXSpawnController getIns()
    {
        return ins;
    }

    public static BaseFX spawn0(FXType fxType)
    {
        return ins.spawn(fxType);
    }

    private List<BaseFX> cacheList = new List<BaseFX>();

    private void Awake()
    {
        ins = this;
    }

    public BaseFX spawn(FXType fxType)
    {
        BaseFX fx;
        // Newest entries are checked first; a destroyed FX compares equal to null under Unity's
        // equality and is skipped.
        for (int i = this.cacheList.Count - 1; i >= 0; i--)
        {
            fx = this.cacheList[i];
            if (fx != null && fx.fxType == fxType && fx.isAvailable())
            {
                fx.obtain();
                return fx;
            }
        }

        // The enum name completes the resource path, so each FXType needs a prefab of that name
        // with a BaseFX component.
        fx = GameObject.Instantiate(Resources.Load<GameObject>("Prefabs/battle/FX/" + fxType)).GetComponent<BaseFX>();
        fx.fxType = fxType;
        fx.myTransform = fx.transform;
        fx.obtain();
        this.cacheList.Add(fx);
        return fx;
    }

    public void updatePosition()
    {
        for (int i = 0; i < this.cacheList.Count; i++)
        {
            if (this.cacheList[i] != null)
            {
                this.cacheList[i].UpdatePosition();
            }
        }
    }

    public void loadRequiredResources()
    {
    }

    public void postLoadRequiredResources()
    {
    }

    public void cleanAllPool()
    {
        for (int i = 0; i < this.cacheList.Count; i++)
        {
            if (this.cacheList[i] != null)
            {
                GameObject.Destroy(this.cacheList[i].gameObject);
            }
        }
        this.cacheList.Clear();
    }
}
