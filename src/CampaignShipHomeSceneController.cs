/*
 * Spawns the campaign reward ship and flies it in whenever the user has an unclaimed campaign
 * reward. When connected, Start begins an async prefab load and listens for user-variable changes.
 * Update instantiates the ship once the load finishes and flies it in if a reward is waiting.
 * Clicking the ship opens the reward dialog, and claiming there flies the ship out. The collider
 * is off while the ship moves and turns on only when iTween reports that it has arrived.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

[DisallowMultipleComponent]
public class CampaignShipHomeSceneController : MonoBehaviour
{
    [SerializeField] private Transform initTransform;
    [SerializeField] private Transform standTransform;
    [SerializeField] private Transform outTransform;

    [Header("For Debug.")]
    [SerializeField] private CampaignShip campaignShip;

    /// <summary>
    /// Pending prefab load. It is cleared in Update after one use, so the ship is instantiated
    /// once.
    /// </summary>
    private ResourceRequest resourceRequest;

    private UserVariableController userVariableController
    {
        get
        {
            return SmartFoxConnection.getIns().userVariableController;
        }
    }

    void Start()
    {
        if (SmartFoxConnection.isConnected)
        {
            SmartFoxConnection.getIns().sfsMyUserVariableChangedHandler.AddListener(handleMyUserVariableChanged);

            resourceRequest = Resources.LoadAsync("Prefabs/Buildings/CampaignShip/CampaignShip");
        }
    }

    void OnDestroy()
    {
        if (SmartFoxConnection.isConnected)
        {
            SmartFoxConnection.getIns().sfsMyUserVariableChangedHandler.RemoveListener(handleMyUserVariableChanged);
        }
    }

    void OnEnable()
    {
        if (SmartFoxConnection.isConnected == false)
        {
            return;
        }

        // Repeats the fly-in on re-enable once the ship exists, but only while a reward is still
        // pending.
        if (campaignShip != null && userVariableController.haveCampaignReward)
        {
            campaignShip.transform.position = initTransform.position;
            moveCampaignShipIn();
            campaignShip.enableBoxCollider(false);
        }
    }

    void Update()
    {
        // Polled each frame until Resources.LoadAsync completes.
        if (resourceRequest != null && resourceRequest.isDone)
        {
            this.onCampaignPrefabLoaded(resourceRequest.asset as GameObject);
            resourceRequest = null;
        }
    }

    private void onCampaignPrefabLoaded(GameObject prefab)
    {
        var go = GameObject.Instantiate(prefab) as GameObject;
        go.transform.SetParent(transform, false);
        go.transform.position = initTransform.position;

        campaignShip = go.GetComponent<CampaignShip>();
        campaignShip.enableBoxCollider(false);
        // Each click opens a new dialog and adds a listener to that dialog only.
        campaignShip.onClick.AddListener(() =>
        {
            var campaignRewardDialog = CampaignRewardDialog.show(OverlayCanvasController.getIns().transform);
            campaignRewardDialog.onUseClaimReward.AddListener(() =>
            {
                moveCampaignShipOut();
                // Disabling the collider stops a second dialog from opening while the ship leaves.
                campaignShip.enableBoxCollider(false);
            });
        });

        // When there is no reward on load, the ship waits at the start point until
        // handleMyUserVariableChanged sees have_campaign_reward turn true.
        if (SmartFoxConnection.getIns().userVariableController.haveCampaignReward)
        {
            moveCampaignShipIn();
        }
    }

    private void handleMyUserVariableChanged(UserVariableController controller, List<string> changedVars)
    {
        // All three must hold: the variable changed in this update, its value is now true, and the
        // prefab has already loaded.
        if (changedVars.Contains("have_campaign_reward") && controller.haveCampaignReward && campaignShip != null)
        {
            moveCampaignShipIn();
        }
    }

    private void moveCampaignShipIn()
    {
        var go = campaignShip.gameObject;
        var t = new Hashtable();
        t.Add("position", standTransform);
        t.Add("speed", 0.9f);
        t.Add("easetype", iTween.EaseType.linear);
        t.Add("oncompletetarget", gameObject);
        // iTween calls this method by its name on this GameObject when the move ends.
        t.Add("oncomplete", "onCampaignShipMovedIn");
        iTween.MoveTo(go, t);
    }

    private void onCampaignShipMovedIn()
    {
        campaignShip.enableBoxCollider(true);
    }

    /// <summary>
    /// No completion callback, so the collider stays off until the next fly-in finishes.
    /// </summary>
    private void moveCampaignShipOut()
    {
        var go = campaignShip.gameObject;
        var t = new Hashtable();
        t.Add("position", outTransform);
        t.Add("speed", 0.9f);
        t.Add("easetype", iTween.EaseType.linear);
        iTween.MoveTo(go, t);
    }
}
