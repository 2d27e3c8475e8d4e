/*
 * Fills a scrollable clan list with either recommended clans or name-search results. show asks
 * RecommendClanController for recommendations only while the list is empty, passing itself as the
 * RecommendClanCallback, and those results are handled in callback, which drops clans that are
 * empty or full. search starts a new SearchTaskController for the typed name, and its results are
 * handled in onSearchResult, which lists every clan returned or shows an empty-result notice. Both
 * paths clear the list and create one SearchClanItem row per kept clan. OnDisable unregisters from
 * the recommendation controller, and OnDestroy cancels any pending tasks.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
public class SearchClanInfo : MonoBehaviour, OnSearchCallback, RecommendClanCallback
{
    public InputField Input_ClanSeach;
    public GameObject prefab_ClanSearchChild, content_ClanSearch;

    SearchTaskTimeController recommend;

    private SearchTaskController _controller;

    [Header("Text")]
    public Text findClanText;
    public Text EnterText;
    public Text searchText;
    public Text noteText;

    public SearchTaskController controller
    {
        get
        {
            return _controller;
        }
    }

    #region PUBLIC METHODS
    public void show()
    {
        //just search 1 time if scrolcontent have not child
        if (content_ClanSearch.transform.childCount == 0)
        {
            getRecommend();
        }
            
        setLanguage();
        gameObject.SetActive(true);
    }

    public void hide()
    {
        gameObject.SetActive(false);
    }

    public void getRecommend()
    {
        RecommendClanController.instance.getRecommend(this);
    }

    /// <summary>
    /// A null array is ignored and the current rows stay. With haveCondition, clans whose "members"
    /// array is empty or whose size equals "quota" are skipped. For example, quota 10 with 10
    /// members is skipped, while quota 10 with 9 members is shown.
    /// </summary>
    public void setData(ISFSArray arr,bool haveCondition)
    {
        if(arr != null)
        {
            clearContent();
            for (int i = 0; i < arr.Count; i++)
            {
                ISFSObject msg = arr.GetSFSObject(i);
                int tempmem = msg.GetSFSArray("members").Count;
                int tempquo = msg.GetInt("quota");

                if (haveCondition)
                {
                    if (tempmem == 0 || tempquo == tempmem)
                        continue;
                }

                GameObject itemUI = Instantiate(prefab_ClanSearchChild);
                itemUI.GetComponent<SearchClanItem>().setData(msg);
                new SetParentJob(itemUI.transform, content_ClanSearch.transform, false, false).exe();
                itemUI.transform.localScale = Vector3.one;
            }
        }
    }

    private void setLanguage()
    {
        findClanText.text = new FindClanTextLanguage().getText();
        EnterText.text = new EnterTextLanguage().getText();
        searchText.text = new SearchLanguage().getText();
        noteText.text = new NoteFindClanLanguage().getText();
    }

    /// <summary>
    /// Any returned entries are listed unfiltered. A zero-length array leaves the list empty and
    /// shows the empty-result notification.
    /// </summary>
    public void onSearchResult(ISFSArray arrr)
    {
        clearContent();
        if (arrr.Count > 0)
        {
            setData(arrr, false);
        }
        else
        {
            (new EmptySearchedClanListNotificationAdapter()).show();
        }
    }

    /// <summary>
    /// Unlike onSearchResult, an empty recommendation list only clears the rows and shows no
    /// notice.
    /// </summary>
    public void callback(ISFSArray arr)
    {
        clearContent();
        if (arr.Count > 0)
        {
            setData(arr,true);
        }
    }

    public void search()
    {
        SoundEffectController.spawn0(SoundType.Button, false);
        string inputText = Input_ClanSeach.text;

        // An empty name shows a notice and leaves any running search untouched. Whitespace-only
        // input is not caught here and is searched as is.
        if(string.IsNullOrEmpty(inputText))
        {
            (new EmptyClanNameNotificationAdapter()).show();
        }
        else
        {
            if(_controller != null)
            {
                _controller.cancel();
            }

            if (recommend != null)
            {
                recommend.cancel();
            }

            // Results go to whichever component on this GameObject GetComponent returns for
            // OnSearchCallback.
            _controller = new SearchTaskController(inputText, GetComponent<OnSearchCallback>());

            _controller.startSearch();
        }
    }

    private void clearContent()
    {
        //clear in scrollcontent
        if (content_ClanSearch.transform.childCount > 0)
        {
            // Indexing by i works because Unity's Destroy takes effect only after the current
            // frame, so the children and their indices do not change during the loop.
            for (int i = 0; i < content_ClanSearch.transform.childCount; i++)
            {
                Destroy(content_ClanSearch.transform.GetChild(i).gameObject);
            }
        }
    }

    public void clearInputSearch()
    {
        Input_ClanSeach.text = string.Empty;
    }

    /// <summary>
    /// Also true in the same frame as clearContent, because destroyed rows are still counted until
    /// the frame ends.
    /// </summary>
    public bool isHaveDataBe4()
    {
        return content_ClanSearch.transform.childCount > 0;
    }
    #endregion

    #region PRIVATE METHODS
    void spawnPopUp(string clanTag, int request)
    {
        // A player whose HQ level is below the "Clan Require HQ" constant gets a requirement
        // notice and no join dialog.
        int requireHQ = BattleConstant.getInt("Clan Require HQ");
        if(BuildingManager.instance.hqLevel < requireHQ)
        {
            new ClanRequireHQAdapter(requireHQ).show();
            return;
        }
        ConFirmJoinClanDialogAdapter controller = new ConFirmJoinClanDialogAdapter(clanTag, request);
        TwoButtonDialog.static_Show(controller, OverlayCanvasController.getIns().transform);
    }

    /// <summary>
    /// Runs on every disable, including hide. show registers again through getRecommend only when
    /// the list has no rows.
    /// </summary>
    private void OnDisable()
    {
        RecommendClanController.instance.removeCallback(this);
    }

    private void OnDestroy()
    {
        if(_controller != null)
        {
            _controller.cancel();
            _controller = null;
        }

        if(recommend != null)
        {
            recommend.cancel();
            recommend = null;
        }
    }
    #endregion
}
