/*
 * Runs the campaign selection screen. OnEnable registers the static instance, hides the top UI and
 * builds one row per campaign reward key, selecting the first row automatically. Choosing a row
 * stores its id and scroll cost and starts a CampaignCreateMapTask. Update polls that task until
 * the map is built, and then loadMapCompleted attaches the map to the scroll view. OnDisable
 * undoes all of this and clears the instance.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// create campaign pattern list and create map handler
/// </summary>
public class CampaignPatternController : MonoBehaviour
{
    [HideInInspector]
    public List<CampaignPattern> campaignPatternList = new List<CampaignPattern>();
    public Transform contentPatternList;

    public Transform contentMap;

    public Transform loadingPanel;

    public ScrollRect scrollRect;

    public GameObject TopUI;

    public GameObject btnStart;

    public Text textScroll;

    public int selectedPatternId = 0;

    public int scrollCost = 0;

    private CampaignCreateMapTask taskCreateMap;

    private CampaignMap map;

    static CampaignPatternController _instance = null;

    public static CampaignPatternController instance
    {
        get
        {
            return _instance;
        }
    }

    void OnEnable()
    {
        _instance = this;
        this.TopUI.SetActive(false);
        this.btnStart.SetActive(true);

        setCampaignPattern();
    }

    void OnDisable()
    {
        // Resetting to 0 lets the next OnEnable select pattern 1 again. If it kept the old value
        // of 1, notifyPatternItemClick would return early and no map would be built.
        selectedPatternId = 0;
        this.TopUI.SetActive(true);
        taskCreateMap = null;
        if (map != null)
        {
            Destroy(map.gameObject, 0.5f);
        }
        List<CampaignPattern> temp = new List<CampaignPattern>(campaignPatternList);
        for (int i = 0; i < temp.Count; i++)
        {
            Destroy(temp[i].gameObject);
        }

        campaignPatternList.Clear();
        _instance = null;
    }

    private void setCampaignPattern()
    {
        string[] campaignIds = RuntimeCenterData.CAMPAIGN_REWARD.GetKeys();
        GameObject prefab = Resources.Load<GameObject>("Prefabs/CampaignMap/CampaignWar/CampaignPatternItem");

        CampaignPattern item;
        for (int i = 0; i < campaignIds.Length; i++)
        {
            GameObject go = Instantiate<GameObject>(prefab, contentPatternList);
            item = go.GetComponent<CampaignPattern>();
            // Rows are numbered from 1 by position, not by the CAMPAIGN_REWARD key strings, so the
            // keys only decide how many rows there are.
            item.setData(i + 1);
            campaignPatternList.Add(item);

            if (i == 0)
            {
                //auto select first campaign pattern
                notifyPatternItemClick(item.patternId, item.scrollCost);
            }

            // Indexes 0, 2 and 4 get the alternate background, which means the 1st, 3rd and 5th
            // rows.
            if (i % 2 == 0)
            {
                item.setTheEvenItem();
            }
        }
    }

    /// <summary>
    /// on player select a campaign pattern
    /// </summary>
    public void notifyPatternItemClick(int patternId, int scrollCost)
    {
        // Clicking the pattern that is already selected does nothing, so the map is not rebuilt.
        if (this.selectedPatternId == patternId)
        {
            return;
        }

        this.selectedPatternId = patternId;
        this.scrollCost = scrollCost;
        textScroll.text = this.scrollCost.ToString();
        createMap( );
        //turn of all other patterns in UI
        for (int i = 0; i < campaignPatternList.Count; i++)
        {
            campaignPatternList[i].onPatternItemClick(patternId);
        }

    }

    /// <summary>
    /// The old map is destroyed before the new task starts. Replacing taskCreateMap drops any task
    /// still waiting for prefabs, so that task's callback never runs.
    /// </summary>
    private void createMap()
    {
        if (map != null)
        {
            Destroy(map.gameObject );
            map = null;
        }
        loadingPanel.gameObject.SetActive(true);
        taskCreateMap = null;
        taskCreateMap = new CampaignCreateMapTask(selectedPatternId, contentMap, () => loadMapCompleted());
    }

    private void loadMapCompleted()
    {
        loadingPanel.gameObject.SetActive(false);
        // Finds the map by the pattern id name the task gave it, so selectedPatternId must still
        // match the pattern that was built.
        map = contentMap.Find(this.selectedPatternId.ToString()).GetComponent<CampaignMap>();
        scrollRect.content = map.GetComponent<RectTransform>();
        taskCreateMap = null;
    }

    void Update()
    {
        if (taskCreateMap != null)
        {
            taskCreateMap.updateMe();
        }
    }

    public void back()
    {
        CloudCoverController.show0(CloudCoverController.Anims.cover, null);

        // The home scene is shown one second after the cloud cover starts, and Invoke needs the
        // method to keep the name showHomeScene.
        Invoke("showHomeScene", 1.0f);

    }

    private void showHomeScene()
    {
        ScreenManager.ShowHomeScene();
    }
    public void onStartCampaignButtonClick()
    {
        ShowDialogController.showCampaignStartDialog(this.selectedPatternId);
    }
}
