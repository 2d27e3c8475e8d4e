/*
 * Lazily created singleton pool of Bullseye markers. spawn reuses an available one or instantiates
 * a new one from a prefab loaded on first need. release marks a marker available and hides it, and
 * cleanAllPool destroys all of them.
 */
using System.Collections.Generic;
using UnityEngine;

public class BullseyeSpawnController {
    
    #region Singleton
    private static BullseyeSpawnController _instance;

    public static BullseyeSpawnController instance {
        get {
            if ( _instance == null ) {
                _instance = new BullseyeSpawnController();
            }
            return _instance;
        }
    }

    private BullseyeSpawnController() {
       
    }
    #endregion Singleton

    /// <summary>
    /// Load trước onece.
    /// </summary>
    GameObject prefab;

    /// <summary>
    /// Danh sách những object dùng cho object pooling.
    /// </summary>
    public List<Bullseye> cacheList = new List<Bullseye>();


    [Header("Dùng cache ")]
    int i;

    [Header("Biến tạm dùng để gán.")]
    Bullseye temp;

    public Bullseye spawn() {
        // tìm thằng có sẵn.
        for ( i = cacheList.Count - 1; i >= 0; --i ) {
            temp = cacheList[i];
            if ( temp == null ) {
                Debug.LogErrorFormat("Bulleye trong object pool không thể = null. Please, check this case for PeltaRia.");
                continue;
            }

            if ( temp.available ) {
                temp.available = false;
                temp.gameObject.SetActive(true);
                return temp;
            }
        }

        // The prefab is loaded once and kept for later spawns.
        if ( prefab == null ) {
            prefab = Resources.Load<GameObject>("Prefabs/battle/Bullseye/Bullseye");
        }

        GameObject tempObj = GameObject.Instantiate(prefab);
        temp = tempObj.GetComponent<Bullseye>();
        temp.available = false;
        temp.gameObject.SetActive(true);
        temp.myTransform = temp.transform;
        new SetParentJob(tempObj.transform, null, false, false).exe();

        // New instances join the pool already in use; they become reusable only after release.
        cacheList.Add(temp);

        return temp;
    }

    public void release(Bullseye obj) {
        obj.available = true;
        obj.gameObject.SetActive(false);
    }

    public void cleanAllPool() {
        for(int i = 0; i < cacheList.Count; i++ ) {
            if ( cacheList[i].gameObject != null ) {
                GameObject.Destroy(cacheList[i].gameObject);
            }
        }
        cacheList.Clear();
    }
}
