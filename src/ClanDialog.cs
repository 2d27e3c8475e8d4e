using UnityEngine;

/// <summary>
/// The clan dialog with its tabs: the player's own clan and the clan search.
/// </summary>
public class ClanDialog : BaseDialog
{
    public enum tabs
    {
        MyClan,
        SearchClan
    }

    [SerializeField] private GameObject myClanTab;
    [SerializeField] private GameObject searchClanTab;

    public void showMyClanTab()
    {
        showTab(tabs.MyClan);
    }

    public void showSearchClanTab()
    {
        showTab(tabs.SearchClan);
    }

    private void showTab(tabs tab)
    {
        myClanTab.SetActive(tab == tabs.MyClan);
        searchClanTab.SetActive(tab == tabs.SearchClan);
    }
}
