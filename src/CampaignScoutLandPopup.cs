using System.Collections.Generic;
using Sfs2X.Core;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Popup over the selected land of a campaign or clan war map: the land's points and, on the
/// attack side, a scout button when a road from a won land leads to it. It goes onto the map of the
/// selected land, so detachMap must run before that map is destroyed.
/// </summary>
public class CampaignScoutLandPopup : MonoBehaviour
{
    /// <summary>
    /// The campaign scene's popup; null outside that scene.
    /// </summary>
    public static CampaignScoutLandPopup instance { get; private set; }

    public Text text_Point;
    public Button btn_Scout;

    private Transform followTransform;
    private bool isAtkMap;
    private List<string> roadList = new List<string>();
    private int landId = -1;
    private string prefix;
    private Transform home;

    void Awake()
    {
        instance = this;
        home = transform.parent;
        btn_Scout.onClick.AddListener(scout);
        gameObject.SetActive(false);
    }

    public void setFollowTransform(Transform land, Transform map, bool isAtkMap)
    {
        followTransform = land;
        this.isAtkMap = isAtkMap;
        transform.SetParent(map, false);
    }

    public void setRoadList(List<string> roadList)
    {
        this.roadList = roadList;
    }

    /// <summary>
    /// prefix names the map's land variables: "land" for a campaign, "atkland"/"defland" for a war.
    /// </summary>
    public void show(int landId, string prefix, int landType, ISFSObject data)
    {
        this.landId = landId;
        this.prefix = prefix;
        transform.position = followTransform.position;
        text_Point.text = data.GetInt("point") + "/" + data.GetInt("start_point");
        btn_Scout.gameObject.SetActive(isAtkMap && landType != (int)ClanWarLandType.VILLAGE && roadList.Contains(landId.ToString()));
        gameObject.SetActive(true);
    }

    public bool isShow(int landId)
    {
        return gameObject.activeSelf && this.landId == landId;
    }

    public void detachMap()
    {
        transform.SetParent(home, false);
        gameObject.SetActive(false);
        landId = -1;
    }

    private void scout()
    {
        SoundEffectController.spawn(SoundType.Button);
        if ("land".Equals(prefix))
        {
            CloudCoverController.show0(CloudCoverController.Anims.cover);
            SmartFoxConnection.getIns().sfsCampaignBattleScoutHandler.AddListener(handleScoutMessage);
            SmartFoxConnection.getIns().sendRealMessage("camp_scout_battle", CampaignBattleMessage.Scout.InputMessage.builder().withLandId(landId).build());
        }
        else
        {
            CloudCoverController.show0(CloudCoverController.Anims.cover);
            SmartFoxConnection.AddEventListener(SFSEvent.EXTENSION_RESPONSE, handleWarScout);
            GlobalService.warScout(landId);
        }
    }

    /// <summary>
    /// The war scout reply is the battle data (type 12) with the same error codes as the campaign
    /// scout; as on the world map, the player's own troops join it.
    /// </summary>
    private void handleWarScout(BaseEvent e)
    {
        if (!"war_scout_battle".Equals(e.Params["cmd"]))
        {
            return;
        }
        SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, handleWarScout);
        ISFSObject data = (ISFSObject)e.Params["params"];
        CampaignBattleMessage.Scout.OutputMessage outputMessage = new CampaignBattleMessage.Scout.OutputMessage(data);
        if (outputMessage.errorCode == CampaignBattleMessage.Scout.OutputMessage.ErrorCode.NONE)
        {
            RuntimeCenterData.addMyTroops2BattleData(data);
            RuntimeCenterData.currentBattleAdpater = BattleAdapterResolver.resolve(data);
            ScreenManager.ShowBatleScene();
        }
        else
        {
            showScoutError(outputMessage);
        }
    }

    private void handleScoutMessage(CampaignBattleMessage.Scout.OutputMessage outputMessage)
    {
        SmartFoxConnection.getIns().sfsCampaignBattleScoutHandler.RemoveListener(handleScoutMessage);
        if (outputMessage.errorCode == CampaignBattleMessage.Scout.OutputMessage.ErrorCode.NONE)
        {
            RuntimeCenterData.currentBattleAdpater = new TorlaLia.ServerCampaignBattleDataAdapter(outputMessage);
            ScreenManager.ShowBatleScene();
        }
        else
        {
            showScoutError(outputMessage);
        }
    }

    private void showScoutError(CampaignBattleMessage.Scout.OutputMessage outputMessage)
    {
        if (outputMessage.errorCode == CampaignBattleMessage.Scout.OutputMessage.ErrorCode.ERROR_EMPTY_ENEMY)
        {
            new EmptyUnitEnemyLandClanWarNotify().show();
        }
        else
        {
            new OvertimeStartBattleNotificationAdapter(SmartFoxConnection.getIns().userVariableController.nickName).show();
        }
        CloudCoverController.getIns().hide();
    }
}
