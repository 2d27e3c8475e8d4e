/*
 * Switches the campaign screen between the panel held by campaignPatternController and the
 * started-campaign map, based on the clan room's campaign id. Start subscribes to clan room
 * variable changes and builds the view once. Any later change set that includes "camp_id" rebuilds
 * it, and OnDestroy removes the listener.
 */
using System.Collections.Generic;

using UnityEngine;

[DisallowMultipleComponent]
public class CampaignController : MonoBehaviour
{
    [SerializeField]
    private CampaignPatternController campaignPatternController;

    [SerializeField]
    private StartedCampaignController startedCampaignController;

    void Start()
    {
        var scon = SmartFoxConnection.getIns();
        scon.sfsClanRoomVariableChangedHandler.AddListener(handleClanRoomVariableChanged);

        reload();
    }

    void OnDestroy()
    {
        var scon = SmartFoxConnection.getIns();
        scon.sfsClanRoomVariableChangedHandler.RemoveListener(handleClanRoomVariableChanged);
    }

    void handleClanRoomVariableChanged(ClanRoomVariableController controller,List<string> changedVars)
    {
        if (changedVars.Contains("camp_id")) {
            reload();
        }
    }

    void reload()
    {
        var crvc = SmartFoxConnection.getIns().clanRoomVariableController;

        // A positive campaignId counts as a running campaign and reloads its map. Zero or a
        // negative value shows the pattern panel and destroys the map.
        if (crvc.campaignId > 0) {
            campaignPatternController.gameObject.SetActive(false);
            startedCampaignController.gameObject.SetActive(true);
            
            startedCampaignController.reloadCampaignMap();
        }else {
            campaignPatternController.gameObject.SetActive(true);
            startedCampaignController.gameObject.SetActive(false);
            startedCampaignController.destroyCampaignMap();
        }
    }
}
