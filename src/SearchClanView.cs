/*
 * Lists clans in a table for the join flow, first as server suggestions and then as search
 * results. Enabling the view asks for up to 20 suggested clans. The suggestion reply carries only
 * clan tags, so a second request fetches those clans' details, and that reply fills the table. A
 * search sends the typed text, shows a loading view and disables the button until the reply
 * replaces the list. Choosing a row hides this view, shows the clan's details and arms a back
 * button that returns here.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Tacticsoft;
using Sfs2X.Entities.Data;

[DisallowMultipleComponent]
public class SearchClanView : MonoBehaviour, ITableViewDataSource
{
    [SerializeField]
    private InputField clanSearchInputField;

    [SerializeField]
    private GameObject loadingView;
    

    // Language
    [SerializeField]
    private Text findClanTitleText;

    [SerializeField]
    private Text clanSearchPlaceholderText;

    [SerializeField]
    private Text noteText;

    [SerializeField]
    private Button searchButton;

    [SerializeField]
    private Text searchButtonText;

    [SerializeField]
    private TableView tableView;

    [SerializeField]
    private Button backButton;


    private List<SFSClan> sfsClans = new List<SFSClan>();

    /// <summary>
    /// Sent with list and search requests and checked on their replies, so replies carrying any
    /// other id are ignored.
    /// </summary>
    private const string REQUEST_ID = "clan_search_sussgestion";

    [SerializeField] private ClanInfoView clanInfoView;

    void Awake()
    {
        // Handlers stay subscribed from Awake to OnDestroy, so replies that arrive while the view
        // is hidden still update the list.
        SmartFoxConnection.getIns().sfsClanSusgestionGetHandler.AddListener(handleClanSussgestionMessage);
        SmartFoxConnection.getIns().sfsClanGetListHandler.AddListener(handleClanGetListMessage);
        SmartFoxConnection.getIns().sfsClanSearchHandler.AddListener(handleClanSearchMessage);
        searchButton.onClick.AddListener(doSearch);
        tableView.dataSource = this;
    }

    void OnEnable()
    {
        requestClanSussgestion();
    }

    void OnDestroy()
    {
        SmartFoxConnection.getIns().sfsClanSusgestionGetHandler.RemoveListener(handleClanSussgestionMessage);
        SmartFoxConnection.getIns().sfsClanGetListHandler.RemoveListener(handleClanGetListMessage);
        SmartFoxConnection.getIns().sfsClanSearchHandler.RemoveListener(handleClanSearchMessage);
    }

    private void requestClanSussgestion()
    {
        ClanMessage.LeaderBoard.InputMessage inputMessage = ClanMessage.LeaderBoard.InputMessage.builder().withPage(0).withPageSize(20).build();
        SmartFoxConnection.getIns().sendRealMessage("get_clan_suggestion", inputMessage);
    }

    private void requestClanList(ISFSArray clanTagArray)
    {
        ClanMessage.GetList.InputMessage inputMessage = ClanMessage.GetList.InputMessage.builder().withRequestId(REQUEST_ID).withClanTagArray(clanTagArray).build();
        SmartFoxConnection.getIns().sendRealMessage("clan_get_info", inputMessage);
    }

    private void requestSearch(string searchText)
    {
        ClanMessage.Search.InputMessage inputMessage = ClanMessage.Search.InputMessage.builder().withRequestId(REQUEST_ID).withLimit(10).withSearchText(searchText).build();
        SmartFoxConnection.getIns().sendRealMessage("cs", inputMessage);
    }

    private void handleClanSussgestionMessage(ClanMessage.LeaderBoard.OutputMessage outputMessage)
    {
        // The suggestion reply is not checked against REQUEST_ID; it only triggers the detail
        // request, whose reply is checked.
        requestClanList(outputMessage.clanTags);
    }

    private void handleClanSearchMessage(ClanMessage.Search.OutputMessage outputMessage)
    {
        if (outputMessage.requestId.Equals(REQUEST_ID))
        {
            searchButton.interactable = true;
            loadingView.SetActive(false);
            // The list is replaced rather than appended, so a search shows only its own results,
            // up to the limit of 10 sent with it.
            sfsClans = outputMessage.sfsClans;
            tableView.ReloadData();
        }
    }

    private void handleClanGetListMessage(ClanMessage.GetList.OutputMessage outputMessage)
    {
        if (outputMessage.requestId.Equals(REQUEST_ID))
        {
            sfsClans = outputMessage.sfsClans;
            tableView.ReloadData();
        }

    }

    private void doSearch()
    {
        string searchText = clanSearchInputField.text;
        // Empty text sends nothing and leaves the button and loading view as they were.
        if(!string.IsNullOrEmpty(searchText))
        {
            loadingView.SetActive(true);
            searchButton.interactable = false;
            requestSearch(searchText);
        }
        
    }



    public int GetNumberOfRowsForTableView(TableView tableView)
    {
        return sfsClans.Count;
    }

    public float GetHeightForRowInTableView(TableView tableView, int row)
    {
        return 100;
    }

    public TableViewCell GetCellForRowInTableView(TableView tableView, int row)
    {
        // A reused cell already has its click listener, and only a cell newly made from the prefab
        // gets one, so each click calls onClickItem once.
        SearchClanItem cell = tableView.GetReusableCell("SearchClanItem") as SearchClanItem;
        if (cell == null)
        {
            var searchClanitemPrefab = Resources.Load<GameObject>("Prefabs/Clan/Search/ClanSearchItem");
            var searchClanitemIns = GameObject.Instantiate(searchClanitemPrefab);
            cell = searchClanitemIns.GetComponent<SearchClanItem>();
            cell.onClick.AddListener(onClickItem);
        }
        // The row index also indexes sfsClans, whose count the table was given at the last
        // ReloadData.
        cell.setSFSClan(sfsClans[row], row);
        return cell;
    }

    public void getMoreData() { }

    /// <summary>
    /// Does nothing unless a clan info view is assigned.
    /// </summary>
    private  void  onClickItem(SFSClan sfsClan){
        if(clanInfoView != null){
            // Earlier back handlers are cleared first, so one press runs a single handler that
            // hides the info view and the back button and shows this list again.
            backButton.onClick.RemoveAllListeners();
            backButton.onClick.AddListener(() =>{
                  clanInfoView.gameObject.SetActive(false);
                  this.gameObject.SetActive(true);
                  backButton.gameObject.SetActive(false);
            });
            backButton.gameObject.SetActive(true);
            clanInfoView.setSFSClan(sfsClan);
            clanInfoView.gameObject.SetActive(true);
            this.gameObject.SetActive(false);          
        }
    }
}
