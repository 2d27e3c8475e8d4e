using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Root of the campaign scene: the clan campaign and clan war screens, and the scout panel of the
/// older campaign lands (CampaignLandManager). ClanWarButton opens it on the clan war screen by
/// clearing RuntimeCenterData.isViewCampaignMap.
/// </summary>
public class CampaignSceneController : MonoBehaviour
{
    private const string START_CLAN_WAR_DIALOG = "Prefabs/Dialogs/StartClanWarDialog/StartClanWarDialog";

    private static CampaignSceneController _instance;

    public static CampaignSceneController instance
    {
        get { return _instance; }
    }

    public CampaignController campaignController;
    public ClanWarDialog clanWarDialog;
    public CampaignScoutLandPopup scoutLandPopup;
    public GameObject go_ScoutLand;
    public CampaignCamera mainCam;

    [HideInInspector]
    public CampaignLandManager selectedLand;

    /// <summary>
    /// Names of the roads from won lands; CampaignLandManager fills it.
    /// </summary>
    [HideInInspector]
    public List<string> roadList = new List<string>();

    void Awake()
    {
        _instance = this;
        if (!SmartFoxConnection.isConnected)
        {
            ScreenManager.ShowSplashScene();
            return;
        }
        // The first land of the scene clears roadList before adding its roads.
        PlayerPrefs.SetInt("refreshRoadList", 0);
        go_ScoutLand.SetActive(false);
        showCampaign(RuntimeCenterData.isViewCampaignMap);
    }

    /// <summary>
    /// Without a running war the clan war screen offers to start one.
    /// </summary>
    private void showCampaign(bool campaign)
    {
        RuntimeCenterData.isViewCampaignMap = campaign;
        campaignController.gameObject.SetActive(campaign);
        clanWarDialog.gameObject.SetActive(!campaign);
        if (!campaign && !ClanWarController.instance.isClanWarStarted)
        {
            GameObject go = Instantiate(Resources.Load<GameObject>(START_CLAN_WAR_DIALOG));
            new SetParentJob(go.transform, OverlayCanvasController.getIns().transform).exe();
        }
    }

    /// <summary>
    /// Buttons are told apart by name; anything else (a land without manager) clears the selection.
    /// </summary>
    public void clickOn(GameObject go)
    {
        if ("HomeButton".Equals(go.name))
        {
            SoundEffectController.spawn0(SoundType.Button2, false);
            CloudCoverController.show0(CloudCoverController.Anims.cover, null);
            Invoke("showHomeScene", 1f);
        }
        else if ("CampaignButton".Equals(go.name))
        {
            showCampaign(true);
        }
        else if ("ClanWarButton".Equals(go.name))
        {
            showCampaign(false);
        }
        else
        {
            selectedLand = null;
            go_ScoutLand.SetActive(false);
        }
    }

    private void showHomeScene()
    {
        ScreenManager.ShowHomeScene();
    }

    /// <summary>
    /// Sends "campStart"; the clan room's camp_id then switches the campaign screen to the map.
    /// </summary>
    public void clientStartCampaign(int campaignId)
    {
        GlobalService.campaignStart(campaignId);
        new UAStartCampaignTracking(campaignId, ClanManager.instance.listMembers.Count).track();
    }

    /// <summary>
    /// Sends "start_clan_war" when the player is in a clan room; returns whether it was sent.
    /// </summary>
    public bool clientStartClanWar()
    {
        if (ClanManager.instance.clanRoom == null)
        {
            return false;
        }
        ClanWarService.startClanWar();
        return true;
    }
}
