/*
 * Shows the map of the campaign that is under way. Each enable, or a call to reloadCampaignMap,
 * starts a CampaignCreateStartedMapTask for ClanCampaignManager's campaign id. Update polls that
 * task, and loadMapCompleted finds the built map, scales it to the screen and sets the scroll
 * height. destroyCampaignMap and back both run OnDisable, which drops the task and, when a map
 * exists, detaches the scout popup and destroys the map after one second.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartedCampaignController : MonoBehaviour
{
    [Header("RectTransform to scroll map")]
    public RectTransform mapContent;
    public RectTransform mapScrollRect;

    [HideInInspector]
    public CampaignMap map;
    public Transform loadingPanel;

    private CampaignCreateStartedMapTask taskCreateMap;

    private float fdelta;
    private float screenWidthDelta;

    void Awake()
    {
        // Converts the screen width to a reference screen 640 units high. A 1280×720 screen gives
        // 1137.8, so fdelta is about 1.11.
        screenWidthDelta = Screen.width * 640.0f / Screen.height;
        fdelta = screenWidthDelta / 1024.0f;
    }

    void OnEnable()
    {
        showMap();
    }

    void OnDisable()
    {
        taskCreateMap = null;

        if (map != null)
        {
            if (CampaignScoutLandPopup.instance != null)
            {
                CampaignScoutLandPopup.instance.detachMap();
            }

            Destroy(map.gameObject , 1.0f);
        }
    }

    public void reloadCampaignMap()
    {
        showMap();
    }

    public void destroyCampaignMap()
    {
        OnDisable();
    }

    public void showMap()
    {
        if (map != null)
        {
            Destroy(map.gameObject);
        }
        taskCreateMap = null;
        taskCreateMap = new CampaignCreateStartedMapTask(ClanCampaignManager.instance.campaignId, mapContent.transform, () => loadMapCompleted());
    }

    private void loadMapCompleted()
    {
        //remove loading panel
        loadingPanel.gameObject.SetActive(false);

        map = mapContent.transform.Find(ClanCampaignManager.instance.campaignId.ToString()).GetComponent<CampaignMap>();
        //scale map to fit to screen width

        RectTransform rectMap = map.GetComponent<RectTransform>();
        // Uses the same factor as fdelta, so 1024 map units span the reference width. The content
        // height of 712 is scaled by it too, giving about 791 at 1.11.
        rectMap.localScale = Vector3.one * screenWidthDelta / 1024.0f;

        mapContent.sizeDelta = new Vector2(mapContent.sizeDelta.x, 712 * fdelta);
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
        OnDisable();

        CloudCoverController.show0(CloudCoverController.Anims.cover, null);

        Invoke("showHomeScene", 1.0f);
    }

    private void showHomeScene()
    {
        ScreenManager.ShowHomeScene();
    }
}
