/*
 * Displays one campaign battle history entry as a reusable table cell. setSFSCampaignBattleHistory
 * fills the texts, destroys any land icon shown before and starts loading the land's icon prefab
 * asynchronously. Update instantiates that icon under iconPlaceHolder once the load finishes. The
 * replay button raises replayEvent with the entry last assigned, so listeners receive the record
 * the cell currently shows.
 */
using Tacticsoft;

using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class CampaignBattleHistoryItem : TableViewCell
{
    [SerializeField]
    private Transform iconPlaceHolder;

    [SerializeField]
    private Text nameText;

    [SerializeField]
    private Text levelText;

    [SerializeField]
    private Text landNameText;

    [SerializeField]
    private Text resultText;

    [SerializeField]
    private Text timeText;

    [SerializeField]
    private Button btnReplay;

    /// <summary>
    /// Returned by reuseIdentifier, so the table view can pool these cells and hand them back under
    /// this key.
    /// </summary>
    public const string REUSE_IDENTIFIER = "CampaignBattleHistoryItem";

    private SFSCampaignBattleHistory sfsCampaignBattleHistory;

    private ReplayEvent _replayEvent;

    /// <summary>
    /// Created on first access, so listeners can be added before Start runs.
    /// </summary>
    public ReplayEvent replayEvent
    {
        get
        {
            if (_replayEvent == null)
            {
                _replayEvent = new ReplayEvent();
            }
            return _replayEvent;
        }
    }

    private void Start()
    {
        btnReplay.onClick.AddListener(doReplay);
    }

    public override string reuseIdentifier
    {
        get
        {
            return REUSE_IDENTIFIER;
        }
    }

    ResourceRequest landIconResourceRequest;
    GameObject landIcon;

    private void cleanLandIcon()
    {
        if (landIcon != null)
        {
            Destroy(landIcon);
        }
    }

    public void setSFSCampaignBattleHistory(SFSCampaignBattleHistory sfsCampaignBattleHistory)
    {
        this.sfsCampaignBattleHistory = sfsCampaignBattleHistory;
        cleanLandIcon();
        // Replacing the pending request means that if the cell is reassigned before an earlier
        // load finishes, only the latest land's icon is instantiated.
        string prefabPath = ResourceManager.Prefabs.CampaignLand.UI.landTypeMap[sfsCampaignBattleHistory.landType];
        landIconResourceRequest = Resources.LoadAsync<GameObject>(prefabPath);

        nameText.text = sfsCampaignBattleHistory.battleData.attackerName;
        levelText.text = sfsCampaignBattleHistory.battleData.attackerLevel + string.Empty;
        landNameText.text = sfsCampaignBattleHistory.battleData.opponentName;
        resultText.text = sfsCampaignBattleHistory.battleData.result ? "Win" : string.Empty;

        // Divides the time difference by 1000 before formatting. For example, a difference of
        // 90000 passes 90 to formatDateTime.
        long timeDisance = (SmartFoxConnection.serverTime - sfsCampaignBattleHistory.createTime) / 1000;
        timeText.text = string.Format("{0} ago", GameUtils.formatDateTime(timeDisance));
    }

    private void doReplay()
    {
        replayEvent.Invoke(sfsCampaignBattleHistory);
    }

    private void Update()
    {
        if (landIconResourceRequest != null && landIconResourceRequest.isDone)
        {
            GameObject landIconPrefab = landIconResourceRequest.asset as GameObject;
            landIcon = Instantiate(landIconPrefab);
            landIcon.transform.SetParent(iconPlaceHolder, false);
            // Clearing the request stops Update from instantiating the same icon again on the next
            // frame.
            landIconResourceRequest = null;
        }
    }

    public class ReplayEvent : UnityEvent<SFSCampaignBattleHistory>
    { }
}
