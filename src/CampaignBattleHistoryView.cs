/*
 * Shows the player's campaign battle history in a table and opens a replay of a chosen battle.
 * Each time the object is enabled, it shows a loading panel and asks the server for the list. The
 * response handler hides the panel, keeps the returned list and reloads the table, which then
 * pulls its rows through the ITableViewDataSource methods. A cell's replay event leads to
 * doReplay, which hands the battle data to the battle scene.
 */
using Sfs2X.Entities.Data;

using System.Collections.Generic;

using Tacticsoft;

using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class CampaignBattleHistoryView : MonoBehaviour, ITableViewDataSource
{
    [SerializeField]
    private GameObject loadingPanel;

    [SerializeField]
    private Text txtTitleRevenge;

    [SerializeField]
    private TableView tableView;

    private List<SFSCampaignBattleHistory> userCampaignBattleHistoryList = new List<SFSCampaignBattleHistory>();
    private void Start()
    {
        tableView.dataSource = this;

        // Removed again in OnDestroy, so the shared connection does not keep calling a destroyed
        // view.
        SmartFoxConnection.getIns().sfsCampaignHistoryGetHandler.AddListener(handleCampaignHistoryGetMessage);
    }

    private void OnEnable()
    {
        txtTitleRevenge.text = "Activity Log";
        requestCampaignBattleHistories();
    }

    private void OnDestroy()
    {
        SmartFoxConnection.getIns().sfsCampaignHistoryGetHandler.RemoveListener(handleCampaignHistoryGetMessage);
    }

    private void requestCampaignBattleHistories()
    {
        loadingPanel.SetActive(true);

        CampaignBattleHistoryMessage.Get.InputMessage inputMessage = CampaignBattleHistoryMessage.Get.InputMessage.builder().
            withBattleVersion(BattleVersion.BATTLE_VERSION).
            build();

        SmartFoxConnection.getIns().sendRealMessage("get_campaign_replay", inputMessage);
    }

    private void handleCampaignHistoryGetMessage(CampaignBattleHistoryMessage.Get.OutputMessage outputMessage)
    {
        loadingPanel.SetActive(false);

        // The row count and cell contents both read from this list, so it must be set before
        // ReloadData.
        userCampaignBattleHistoryList = outputMessage.campaignBattleHistories;

        tableView.ReloadData();
    }

    #region ITableViewDataSource implements

    public int GetNumberOfRowsForTableView(TableView tableView)
    {
        return userCampaignBattleHistoryList.Count;
    }

    public float GetHeightForRowInTableView(TableView tableView, int row)
    {
        return 100f;
    }

    public TableViewCell GetCellForRowInTableView(TableView tableView, int row)
    {
        TableViewCell cell = tableView.GetReusableCell(CampaignBattleHistoryItem.REUSE_IDENTIFIER);
        CampaignBattleHistoryItem cbhi;
        // A new cell is instantiated from the prefab only when the pool has none. Its replay
        // listener is attached only here, so pooled cells that come back are not subscribed twice.
        if (cell == null)
        {
            GameObject loadedBattleHistoryItem = Resources.Load<GameObject>("Prefabs/CampaignBattleHistory/CampaignBattleHistoryItem");
            GameObject battleHistoryItemGameObject = Instantiate(loadedBattleHistoryItem);
            cbhi = battleHistoryItemGameObject.GetComponent<CampaignBattleHistoryItem>();
            cbhi.replayEvent.AddListener(doReplay);
        }
        else
        {
            cbhi = cell as CampaignBattleHistoryItem;
        }
        cbhi.setSFSCampaignBattleHistory(userCampaignBattleHistoryList[row]);
        return cbhi;
    }

    #endregion ITableViewDataSource implements

    private void doReplay(SFSCampaignBattleHistory sfsBattleHistory)
    {
        // Covers the screen, then switches to the battle scene with a replay adapter built from
        // the entry's stored battle data.
        CloudCoverController.show0(CloudCoverController.Anims.cover);

        RuntimeCenterData.currentBattleAdpater = new TorlaLia.ServerReplayBattleAdapter(sfsBattleHistory.battleData);
        ScreenManager.ShowBatleScene();
    }

    public void getMoreData()
    {

    }
}
