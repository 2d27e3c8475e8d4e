using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The older "my clan" panel: one ClanMemberItem row per member of the player's clan, sharing one
/// authorization popup. MyClanInfoView plays this role in the newer clan dialog.
/// </summary>
public class MyClanInfo : MonoBehaviour, OnGetMember
{
    public static MyClanInfo instance;

    public ClanMemberItem prefab_MemberItem;
    public Transform memberContent;
    public ClanMemberAuthorizationDialog authorizationDialog;

    private List<ClanMemberItem> memberItems = new List<ClanMemberItem>();
    private GetMemberClanTask getMemberTask;

    void Awake()
    {
        instance = this;
        authorizationDialog.myClanInfo = this;
    }

    void OnEnable()
    {
        getMemberTask = new GetMemberClanTask(ClanManager.instance.getClanTag(), this);
    }

    void OnDisable()
    {
        getMemberTask.cancel();
    }

    public void OnReceiveMember(List<ClanMember> members)
    {
        foreach (ClanMemberItem item in memberItems.ToArray())
        {
            Destroy(item.gameObject);
        }
        memberItems.Clear();
        foreach (ClanMember member in members)
        {
            ClanMemberItem item = Instantiate(prefab_MemberItem, memberContent);
            item.setData(this, authorizationDialog, member);
            memberItems.Add(item);
        }
    }

    /// <summary>
    /// Resets every row and hides the popup.
    /// </summary>
    public void notifyMemberItemCallback()
    {
        foreach (ClanMemberItemCallback item in memberItems.ToArray())
        {
            item.OnMemberItemCallback();
        }
    }

    public void removeMemberItemCallback(ClanMemberItem item)
    {
        memberItems.Remove(item);
    }
}
