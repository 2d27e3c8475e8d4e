/*
 * Runs the screen where a clan picks its defence pattern. On enable it lists every pattern from
 * RuntimeCenterData.CLAN_WAR and selects the first one. Each selection tears down the current map
 * and starts a ClanWarCreateMapTask, which Update polls until its callback hands the new map to
 * the scroll view. selectedPatternId and scrollCost are read by SubmitDefPatternButton when it
 * submits. On disable the selection, map and list items are cleared, so the screen rebuilds from
 * scratch the next time it opens.
 */
using Sfs2X.Entities.Data;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ClanWarDefPatternController : MonoBehaviour
{
    public Transform contentPatternList;
    public Transform contentMap;
    public Transform loadingPanel;    
    public ScrollRect scrollRect;
    public GameObject TopUI;
    public GameObject btnSubmitDef;
    public Text textScroll;

    static ClanWarDefPatternController _instance;
    public static ClanWarDefPatternController instance
    {
        get
        {
            return _instance;
        }
    }

    public List<ClanWarDefPattern> clanWarDefPattern = new List<ClanWarDefPattern>();

    public int selectedPatternId;
    public int scrollCost;

    ClanWarCreateMapTask taskCreateMap;
    ClanWarMap map;

    private void OnEnable()
    {
        _instance = this;
        TopUI.SetActive(false);
        btnSubmitDef.SetActive(true);
        setWarDefPattern();
    }

    private void OnDisable()
    {
        // Resetting to 0 lets the first pattern pass the same-id check in notifyPatternItemClick
        // when the screen reopens.
        selectedPatternId = 0;
        detachMap4CampaignScoutLandPoup();
        TopUI.SetActive(true);
        taskCreateMap = null;
        if (map != null)
        {
            // Destroy is given a 0.5 second delay here, while createMap destroys a replaced map at
            // once.
            Destroy(map.gameObject, 0.5f);
        }
        List<ClanWarDefPattern> temp = new List<ClanWarDefPattern>(clanWarDefPattern);

        for (int i = 0; i < temp.Count; i++)
        {
            Destroy(temp[i].gameObject);
        }
        clanWarDefPattern.Clear();

        _instance = null;
    }
    /// <summary>
    /// Releases the map from the scout popup, if one exists, before the map is destroyed or
    /// replaced.
    /// </summary>
    private void detachMap4CampaignScoutLandPoup()
    {
        if (CampaignScoutLandPopup.instance != null)
        {
            CampaignScoutLandPopup.instance.detachMap();
        }
    }
    private void setWarDefPattern()
    {
        string[] arr = RuntimeCenterData.CLAN_WAR.GetKeys();
        GameObject itemPatternWarPrefab = Resources.Load<GameObject>("Prefabs/CampaignMap/ClanWar/PatternItem");
        ClanWarDefPattern itemPatternWarComp;
        int index = 0;
        foreach (string arrIndex in arr)
        {
            ISFSObject val = RuntimeCenterData.CLAN_WAR.GetSFSObject(arrIndex);
            GameObject go = Instantiate(itemPatternWarPrefab, contentPatternList);
            itemPatternWarComp = go.GetComponent<ClanWarDefPattern>();
            itemPatternWarComp.setData(index, val);
            clanWarDefPattern.Add(itemPatternWarComp);
            index++;
            // index is already incremented here, so 1 means the first pattern. That pattern is
            // added to the list before the call, so it is the item that gets highlighted.
            if (index == 1)
            {
                notifyPatternItemClick(val.GetInt("id"), val.GetInt("intel10"));
            }
            // Every second item (index 2, 4, ...) gets the alternate background colour.
            if (index % 2 == 0)
            {
                itemPatternWarComp.setTheEvenItem();
            }
        }
    }
    public void notifyPatternItemClick(int patternId, int scrollCost)
    {
        // Clicking the selected pattern again does nothing, so the map is not rebuilt.
        if (selectedPatternId == patternId)
        {
            return;
        }
        selectedPatternId = patternId;

        this.scrollCost = scrollCost;
        textScroll.text = this.scrollCost.ToString();

        createMap();
        for (int i = 0; i < clanWarDefPattern.Count; i++)
        {
            clanWarDefPattern[i].onPatternItemClick(patternId);
        }
    }
    private void createMap()
    {
        if (this.map != null)
        {
            detachMap4CampaignScoutLandPoup();
            Destroy(this.map.gameObject);
            this.map = null;
        }
        loadingPanel.gameObject.SetActive(true);
        taskCreateMap = null;
        // The task does nothing until Update calls its updateMe; the lambda runs when the map is
        // ready.
        taskCreateMap = new ClanWarCreateMapTask(selectedPatternId, contentMap, () =>
        {
            loadMapCompleted();
        });
    }
    private void loadMapCompleted()
    {
        loadingPanel.gameObject.SetActive(false);
        // Finds the map by name, which relies on the task naming the map's GameObject after the
        // pattern id.
        map = contentMap.Find(selectedPatternId.ToString()).
            GetComponent<ClanWarMap>();
        scrollRect.content = map.GetComponent<RectTransform>();
        // Clearing the task stops Update from polling it.
        taskCreateMap = null;
    }
    private void Update()
    {
        if (taskCreateMap != null)
        {
            taskCreateMap.updateMe();
        }
    }
    /// <summary>
    /// Tears the screen down, hides its parent, plays the cloud cover, and shows the home scene
    /// after 1 second.
    /// </summary>
    public void back()
    {
        this.OnDisable();
        transform.parent.gameObject.SetActive(false);
        CloudCoverController.show0(CloudCoverController.Anims.cover);
        Invoke("showHomeScene", 1f);
    }
    void showHomeScene()
    {
        ScreenManager.ShowHomeScene();
    }
}
