/*
 * Keeps one persistent object that loads ten sprite-atlas prefabs from Resources and holds a
 * component from each of them. The instance getter creates this object on first use and fills
 * preloadList with every prefab path. preload then starts one coroutine per atlas. Each coroutine
 * waits for its asynchronous load, instantiates the prefab, stores the atlas component in its
 * public field and passes the copy, with this object's transform, to SetParentJob. Each coroutine
 * strikes its path from preloadList, so isAllResourceLoaded turns true once all ten have finished.
 * Static helpers in the atlas classes read these fields through instance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AtlasController : MonoBehaviour
{
    /// <summary>
    /// Set by Awake or by the instance getter; whichever controller wakes last replaces any earlier
    /// one.
    /// </summary>
    private static AtlasController _instance;
    /// <summary>
    /// Transform passed to SetParentJob together with each instantiated atlas copy.
    /// </summary>
    private Transform myTransform;
    /// <summary>
    /// An atlas already assigned here, for example in the inspector, is kept, and its coroutine
    /// only checks its path off without loading it.
    /// </summary>
    public HQUnlockAtlas hqUnlockAtlas;
    public EquipmentAtlas equipmentAtlas;
    public MaterialAtlas materialAtlas;
    public RuneAtlas runeAtlas;
    public SpriteNumWhite numAtlasWorldMap;
    public UIAtlas uiAtlas;
    public TerrainAtlas terrainAtlas;
    public ClanAtlas clanAtlas;
    public IconSkillAtlas iconSkillAtlas;
    public CityUIAtlas cityUIAtlas;
    /// <summary>
    /// Paths are relative to a Resources folder and have no extension; each one is both the load
    /// path and the key removed from preloadList.
    /// </summary>
    private const string HQ_UNLOCK = "Atlas/HQUnlockAtlas";
    private const string EQUIPMENT = "Atlas/EquipmentAtlas";
    private const string Material = "Atlas/MaterialAtlas";
    private const string RuneAtlas = "Atlas/RuneAtlas";
    private const string SpriteNumAtlasWorldMap = "Atlas/SpriteNumAtlasWorldMap";
    private const string UIAtlas = "Atlas/UIAtlas";
    private const string TerrainAtlas = "Atlas/TerrainAtlas";
    private const string ClanLogo = "Atlas/ClanAtlas";
    private const string IconSkill = "Atlas/IconSkillAtlas";
    private const string CityUI = "Atlas/CityUIAtlas";
    
    /// <summary>
    /// Paths still pending. Only initPreloadList fills this list, and only the instance getter
    /// calls that method, so a controller that arrives through Awake alone starts with an empty
    /// list.
    /// </summary>
    private List<string> preloadList = new List<string>();

    public static AtlasController instance
    {
        get
        {
            // Unity's overloaded == also treats a destroyed controller as null, so a fresh one is
            // created in that case too.
            if (_instance == null)
            {

                GameObject obj = new GameObject();
                DontDestroyOnLoad(obj);

                // AddComponent runs Awake at once, which already sets _instance and myTransform;
                // the next line repeats that, and then the preload list is filled.
                _instance = obj.AddComponent<AtlasController>();
                _instance.myTransform = obj.transform;
                _instance.initPreloadList();
            }
			return _instance;
        }
    }

    void Awake()
    {
        _instance = this;
        DontDestroyOnLoad(gameObject);
        _instance.myTransform = transform;
    }

    /// <summary>
    /// For example, with ten paths queued and seven coroutines finished, Count is 3 and this
    /// returns false; it becomes true only when the tenth path is removed.
    /// </summary>
    public bool isAllResourceLoaded
    {
        get
        {
            return preloadList.Count == 0;
        }
    }

    private void initPreloadList()
    {
        preloadList.Add(HQ_UNLOCK);
        preloadList.Add(EQUIPMENT);
        preloadList.Add(Material);
        preloadList.Add(RuneAtlas);
        preloadList.Add(SpriteNumAtlasWorldMap);
        preloadList.Add(UIAtlas);
        preloadList.Add(TerrainAtlas);
        preloadList.Add(ClanLogo);
        preloadList.Add(IconSkill);
        preloadList.Add(CityUI);
    }

    /// <summary>
    /// Starts all ten loads at once rather than one after another, so they finish in whatever order
    /// Unity completes them; when the list is already empty, nothing is started.
    /// </summary>
    public void preload()
    {
        if (!isAllResourceLoaded)
        {
            StartCoroutine(loadHQUnlock());
            StartCoroutine(loadEquipment());
            StartCoroutine(loadMaterial());
            StartCoroutine(loadRuneAtlas());
            StartCoroutine(loadSpriteNumAtlasWorldMap());
            StartCoroutine(loadUIAtlas());
            StartCoroutine(loadTerrainAtlas());
            StartCoroutine(loadClanLogo());
            StartCoroutine(loadIconSkill());
            StartCoroutine(loadCityUI());
        }
    }

    /// <summary>
    /// Each loader follows this pattern: skip the load if the field is already set; otherwise wait
    /// on the async request, which WaitUntil rechecks once per frame.
    /// </summary>
    IEnumerator loadCityUI()
    {
        if (cityUIAtlas == null)
        {
            ResourceRequest req = Resources.LoadAsync<GameObject>(CityUI);
            yield return new WaitUntil(() => req.isDone);
            // The removal and the assignment below run with no yield between them, so main-thread
            // code cannot see the path checked off while the field is still unset.
            preloadList.Remove(CityUI);

            // req.asset is the prefab itself; Instantiate makes a scene copy, and the CityUIAtlas
            // component on that copy is what gets stored.
            cityUIAtlas = (Instantiate(req.asset) as GameObject).GetComponent<CityUIAtlas>();
            new SetParentJob(cityUIAtlas.transform, myTransform).exe();
        }
        else
        {
            // Already assigned, so only checked off, which keeps isAllResourceLoaded reachable.
            preloadList.Remove(CityUI);
        }
    }

    IEnumerator loadIconSkill()
    {
        if (iconSkillAtlas == null)
        {
            ResourceRequest req = Resources.LoadAsync<GameObject>(IconSkill);
            yield return new WaitUntil(() => req.isDone);
            preloadList.Remove(IconSkill);

            iconSkillAtlas = (Instantiate(req.asset) as GameObject).GetComponent<IconSkillAtlas>();
            new SetParentJob(iconSkillAtlas.transform, myTransform).exe();
        }
        else
        {
            preloadList.Remove(IconSkill);
        }
    }

    IEnumerator loadClanLogo()
    {
        if (clanAtlas == null)
        {
            ResourceRequest req = Resources.LoadAsync<GameObject>(ClanLogo);
            yield return new WaitUntil(() => req.isDone);
            preloadList.Remove(ClanLogo);

            clanAtlas = (Instantiate(req.asset) as GameObject).GetComponent<ClanAtlas>();
            new SetParentJob(clanAtlas.transform, myTransform).exe();
        }
        else
        {
            preloadList.Remove(ClanLogo);
        }
    }

    IEnumerator loadHQUnlock()
    {
        if (hqUnlockAtlas == null)
        {
            ResourceRequest req = Resources.LoadAsync<GameObject>(HQ_UNLOCK);
            yield return new WaitUntil(() => req.isDone);
            preloadList.Remove(HQ_UNLOCK);

            hqUnlockAtlas = (Instantiate(req.asset) as GameObject).GetComponent<HQUnlockAtlas>();
            new SetParentJob(hqUnlockAtlas.transform, myTransform).exe();
        }
        else
        {
            preloadList.Remove(HQ_UNLOCK);
        }
    }

    IEnumerator loadEquipment()
    {
        if (equipmentAtlas == null)
        {
            ResourceRequest req = Resources.LoadAsync<GameObject>(EQUIPMENT);
            yield return new WaitUntil(() => req.isDone);
            preloadList.Remove(EQUIPMENT);

            equipmentAtlas = (Instantiate(req.asset) as GameObject).GetComponent<EquipmentAtlas>();
            new SetParentJob(equipmentAtlas.transform, myTransform).exe();
        }
        else
        {
            preloadList.Remove(EQUIPMENT);
        }
    }

    IEnumerator loadMaterial()
    {
        if (materialAtlas == null)
        {
            ResourceRequest req = Resources.LoadAsync<GameObject>(Material);
            yield return new WaitUntil(() => req.isDone);
            preloadList.Remove(Material);

            materialAtlas = (Instantiate(req.asset) as GameObject).GetComponent<MaterialAtlas>();
            new SetParentJob(materialAtlas.transform, myTransform).exe();
        }
        else
        {
            preloadList.Remove(Material);
        }
    }

    IEnumerator loadRuneAtlas()
    {
        if (runeAtlas == null)
        {
            ResourceRequest req = Resources.LoadAsync<GameObject>(RuneAtlas);
            yield return new WaitUntil(() => req.isDone);
            preloadList.Remove(RuneAtlas);

            // The generic argument resolves to the RuneAtlas type, while the string constant of
            // the same name supplies the path.
            runeAtlas = (Instantiate(req.asset) as GameObject).GetComponent<RuneAtlas>();
            new SetParentJob(runeAtlas.transform, myTransform).exe();
        }
        else
        {
            preloadList.Remove(RuneAtlas);
        }
    }

    IEnumerator loadSpriteNumAtlasWorldMap()
    {
        if (numAtlasWorldMap == null)
        {
            ResourceRequest req = Resources.LoadAsync<GameObject>(SpriteNumAtlasWorldMap);
            yield return new WaitUntil(() => req.isDone);
            preloadList.Remove(SpriteNumAtlasWorldMap);

            // The world-map number atlas is stored through its SpriteNumWhite component, which
            // adds lookup by index.
            numAtlasWorldMap = (Instantiate(req.asset) as GameObject).GetComponent<SpriteNumWhite>();
            new SetParentJob(numAtlasWorldMap.transform, myTransform).exe();
        }
        else
        {
            preloadList.Remove(SpriteNumAtlasWorldMap);
        }
    }

    IEnumerator loadUIAtlas()
    {
        if (uiAtlas == null)
        {
            ResourceRequest req = Resources.LoadAsync<GameObject>(UIAtlas);
            yield return new WaitUntil(() => req.isDone);
            preloadList.Remove(UIAtlas);

            uiAtlas = (Instantiate(req.asset) as GameObject).GetComponent<UIAtlas>();
            new SetParentJob(uiAtlas.transform, myTransform).exe();
        }
        else
        {
            preloadList.Remove(UIAtlas);
        }
    }

    IEnumerator loadTerrainAtlas()
    {
        if (terrainAtlas == null)
        {
            ResourceRequest req = Resources.LoadAsync<GameObject>(TerrainAtlas);
            yield return new WaitUntil(() => req.isDone);
            preloadList.Remove(TerrainAtlas);

            // Same as the other loaders: once this line runs, terrainAtlas is set and its path is
            // already gone from preloadList.
            terrainAtlas = (Instantiate(req.asset) as GameObject).GetComponent<TerrainAtlas>();
            new SetParentJob(terrainAtlas.transform, myTransform).exe();
        }
        else
        {
            preloadList.Remove(TerrainAtlas);
        }
    }
}
