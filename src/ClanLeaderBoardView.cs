/*
 * Loads and lists the top clans in two round trips. Enabling the view shows the loading panel and
 * asks for leaderboard page 0 with 100 entries. That reply's clan tags are packed into an SFSArray
 * and sent in a clan-info request, whose reply fills sfsClans, hides the panel and reloads the
 * table. Clicking a row swaps to the shared ClanInfoView and shows a back button that returns
 * here.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using Tacticsoft;
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class ClanLeaderBoardView : MonoBehaviour, ITableViewDataSource
{
    [SerializeField] private TableView tableView;
    [SerializeField] private GameObject loadingPanel;
    [SerializeField] private ClanInfoView clanInfoView;
    [SerializeField] private Button backButton;

    /// <summary>
    /// Rows come from this list in the order the clan-info reply gives them. The leaderboard data
    /// is used here only to supply the tags.
    /// </summary>
    private List<SFSClan> sfsClans = new List<SFSClan>();
    private List<SFSClanLeaderBoardData> sfsClanLeaderBoardDatas = new List<SFSClanLeaderBoardData>();


    public void show()
    {
        gameObject.SetActive(true);
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    private void Awake()
    {
        SmartFoxConnection.getIns().sfsClanLeaderBoardGetHandler.AddListener(handleLeaderBoardMessage);
        SmartFoxConnection.getIns().sfsClanGetListHandler.AddListener(handleGetClanListMessage);

        tableView.dataSource = this;
    }

    void OnEnable()
    {
        loadingPanel.SetActive(true);
        requestLeaderBoard();
    }

    private void OnDestroy()
    {
        SmartFoxConnection.getIns().sfsClanLeaderBoardGetHandler.RemoveListener(handleLeaderBoardMessage);
        SmartFoxConnection.getIns().sfsClanGetListHandler.RemoveListener(handleGetClanListMessage);
    }

    void handleLeaderBoardMessage(ClanMessage.LeaderBoard.OutputMessage outputMessage)
    {
        sfsClanLeaderBoardDatas = outputMessage.sfsClanLeaderBoardDatas;

        var clanTags = toClanTagArray(sfsClanLeaderBoardDatas);

        requestClanListData(clanTags);
    }

    /// <summary>
    /// Reacts only to the reply to this view's own clan-list request ("kaka").
    /// </summary>
    void handleGetClanListMessage(ClanMessage.GetList.OutputMessage outputMessage)
    {
        // MyClanInfoView also listens on sfsClanGetListHandler, so this request-id check keeps its
        // reply out of the table.
        if (!"kaka".Equals(outputMessage.requestId))
        {
            return;
        }
        sfsClans = outputMessage.sfsClans;
        loadingPanel.SetActive(false);
        tableView.ReloadData();
    }

    public ISFSArray toClanTagArray(List<SFSClanLeaderBoardData> sfsClanLeaderBoardDatas)
    {
        var clanTags = SFSArray.NewInstance();

        // An empty leaderboard gives an empty array, and the clan request is still sent.
        foreach (var clanLeaderBoardData in sfsClanLeaderBoardDatas)
        {
            clanTags.AddUtfString(clanLeaderBoardData.clanTag);
        }

        return clanTags;
    }


    private void requestLeaderBoard()
    {
        var request = ClanMessage.LeaderBoard.InputMessage.builder()
            .withPage(0)
            .withPageSize(100)
            .build();

        SmartFoxConnection.getIns().sendRealMessage("lcg", request, false);
    }

    private void requestClanListData(ISFSArray clanTags)
    {
        var request = ClanMessage.GetList.InputMessage.builder()
            .withRequestId("kaka")
            .withClanTagArray(clanTags)
            .build();

        SmartFoxConnection.getIns().sendRealMessage("clan_get_info", request, false);
    }

    public int GetNumberOfRowsForTableView(TableView tableView)
    {
        return sfsClans.Count;
    }

    public float GetHeightForRowInTableView(TableView tableView, int row)
    {
        return 50f;
    }

    public TableViewCell GetCellForRowInTableView(TableView tableView, int row)
    {
        // Only newly created cells get the click listener. Reused cells already carry it, so it is
        // never added twice.
        var cell = tableView.GetReusableCell(ClanLeaderBoardItem.CELL_IDENTIFER) as ClanLeaderBoardItem;

        if (cell == null)
        {
            var item = Resources.Load<GameObject>("Prefabs/Clan/LeaderBoard/Item");
            var clanItem = Instantiate(item);
            cell = clanItem.GetComponent<ClanLeaderBoardItem>();

            cell.onClick.AddListener(onClickItem);
        }

        cell.setTopClanInfo(sfsClans[row], row);
        return cell;
    }

    public void getMoreData()
    {

    }

    private void onClickItem(SFSClan sfsClan)
    {
        // Old back listeners are cleared first so that repeated row clicks leave just one handler.
        backButton.onClick.RemoveAllListeners();
        backButton.gameObject.SetActive(true);
        backButton.onClick.AddListener(() =>
        {
            // Re-enabling this view runs OnEnable again, which fetches the whole board again.
            gameObject.SetActive(true);
            clanInfoView.gameObject.SetActive(false);
            backButton.gameObject.SetActive(false);
        });

        clanInfoView.setSFSClan(sfsClan);
        gameObject.SetActive(false);
        clanInfoView.gameObject.SetActive(true);
    }
}
