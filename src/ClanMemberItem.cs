 
/*
 * Renders one row of the clan member list and, when tapped, can open the shared action popup.
 * setData ties the row to a ClanMember, its MyClanInfo parent and the authorization dialog, then
 * draws level, name, role, VP and online state. setSFSUser fills the same fields from an SFSUser;
 * rows filled only that way have no dialog and just raise onClick. A click raises onClick,
 * notifies the parent, hands the member to the dialog and runs setAuthorization. If that returns
 * true, it highlights the row and shows the popup at the row's anchor.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class ClanMemberItem : MonoBehaviour, ClanMemberItemCallback
{
    public Button btnMemberItem;
    public Image bgContent;
    public Text text_MemberLv;
    public Text text_MemberName;
    public Text text_MemberDuty;
    public Text text_MemberVP;
    public Text text_MemberLastLoginTime;
    public Transform anchor2ShowAuthorizationPopup;

    ClanMember clanMember;
    MyClanInfo parent;
    ClanMemberAuthorizationDialog authenticationPanel;

    public Color colorSelecting, defaultColor;

    public GameObject go_OnlineIcon;

    void Start()
    {
        addListener2ClickOnRow();
    }

    public void setData(MyClanInfo parent, ClanMemberAuthorizationDialog authenticationPanel, ClanMember member)
    {
        this.parent = parent;
        this.clanMember = member;
        this.authenticationPanel = authenticationPanel;
        updateData(clanMember);
    }

    /// <summary>
    /// Raised on every row click with the stored SFSUser, which stays null for rows filled only
    /// through setData, and this row.
    /// </summary>
    public readonly OnClick onClick = new OnClick();

    public class OnClick : UnityEvent<SFSUser, ClanMemberItem> { }

    private SFSUser sfsUser;

    /// <summary>
    /// Row of the newer clan info view: a click is reported through onClick.
    /// </summary>
    public void setSFSUser(SFSUser sfsUser)
    {
        this.sfsUser = sfsUser;
        text_MemberLv.text = sfsUser.level.ToString();
        text_MemberName.text = sfsUser.nickname;
        text_MemberDuty.text = ClanManager.getRoleFromInt(sfsUser.clanRole);
        text_MemberVP.text = sfsUser.vp.ToString();
        go_OnlineIcon.SetActive(sfsUser.isOnline);
        text_MemberLastLoginTime.gameObject.SetActive(!sfsUser.isOnline);
        // The difference from onlineTime is divided by 1000, so 90000 becomes 90 before
        // formatting. The text is written even for online users, while the label is hidden.
        text_MemberLastLoginTime.text = GameUtils.formatDateTime((GameUtils.getCurrentTimeJava() - sfsUser.onlineTime) / 1000, false);
    }

    public void updateData(ClanMember mem)
    {
        // The level shown is derived from memberXP through convert2Lv, not read directly.
        text_MemberLv.text = UserController.convert2Lv(mem.memberXP).ToString();
        text_MemberName.text = mem.memberName;
        text_MemberDuty.text = ClanManager.getRoleFromInt(mem.memberRole);
        text_MemberVP.text = mem.memberVP.ToString();
        setMemberLastLoginTime(mem);
    }

    void setMemberLastLoginTime(ClanMember mem)
    {
        go_OnlineIcon.SetActive(mem.IsOnline);
        text_MemberLastLoginTime.gameObject.SetActive(!mem.IsOnline);

        // The elapsed time is only computed for offline members; online rows keep their previous,
        // hidden text.
        if (!mem.IsOnline)
        {
            text_MemberLastLoginTime.text = GameUtils.formatDateTime((GameUtils.getCurrentTimeJava() - mem.memberLastLoginTime) / 1000, false);
        }

    }

    void addListener2ClickOnRow()
    {
        btnMemberItem.onClick.AddListener(delegate {
            onClickRow();
        });
    }
     
    void removeListener2ClickOnRow()
    {
        // The row unregisters from its parent's callbacks when it is torn down.
        if (parent != null) parent.removeMemberItemCallback(this);
        btnMemberItem.onClick.RemoveListener(delegate {
            onClickRow();
        });
    }
     
    void onClickRow()
    {
        onClick.Invoke(sfsUser, this);
        // Rows without an authorization dialog stop here, after onClick has fired.
        if (authenticationPanel == null)
        {
            return;
        }
        // The parent is notified before this row is set up. OnMemberItemCallback below is the
        // per-row reset that clears the highlight and hides the popup.
        parent.notifyMemberItemCallback();

        // setData comes before setAuthorization so the dialog already holds this member when any
        // button it enables is pressed.
        authenticationPanel.setData(this, clanMember);

        // The row is highlighted and the popup shown only on a true result. Every false return
        // happens before any button is enabled.
        if (setAuthorization())
        {
            bgContent.color = colorSelecting;
            authenticationPanel.showPopup(anchor2ShowAuthorizationPopup.position);
        }
    }

    /// <summary>
    /// Enables buttons from the viewer's role and the row's memberRole. Viewers with role 1 or 8
    /// may demote a role-9 member only when canKickLeader accepts that member's last login time.
    /// Role 8 may also kick or promote role-1 members. Role 9 may demote and kick other role-9
    /// members and role-8 members, and promote and kick role-1 members. A viewer role other than 1,
    /// 8 or 9 reaches true with no button enabled.
    /// </summary>
    bool setAuthorization()
    {
        int userRole = UserController.getUserRole(SmartFoxConnection.getMe());

        if (userRole == 1)
        {
            if (clanMember.memberRole == 9)
            {
                if (ClanManager.instance.canKickLeader(this.clanMember.memberLastLoginTime))
                {
                    authenticationPanel.showDemoteButton(true);
                }
                else
                {
                    return false;
                }

            }
            else
            {
                return false;
            }
        }
        else if (userRole == 8)
        {
            if (clanMember.memberRole == 9)
            {
                if (ClanManager.instance.canKickLeader(this.clanMember.memberLastLoginTime))
                {
                    authenticationPanel.showDemoteButton(true);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // A role-8 viewer tapping another role-8 row gets nothing. Tapping their own row
                // falls through to the role-1 test, which also fails.
                if (clanMember.memberRole == 8 && clanMember.memberTag != SmartFoxConnection.playerTag)
                {
                    return false;
                }

                if (clanMember.memberRole == 1)
                {
                    authenticationPanel.showKickoutButton(true);
                    authenticationPanel.showPromoteButton(true);
                }
                else
                {
                    return false;
                }
            }
        }
        else if (userRole == 9)
        {
            // A role-9 viewer's own row is excluded here, and since it is neither role 8 nor role
            // 1 it ends in false.
            if (clanMember.memberRole == 9 && clanMember.memberTag != SmartFoxConnection.playerTag)
            {
                authenticationPanel.showDemoteButton(true);
                authenticationPanel.showKickoutButton(true);
            }
            else if (clanMember.memberRole == 8)
            {
                authenticationPanel.showDemoteButton(true);
                authenticationPanel.showKickoutButton(true);
            }
            else if (clanMember.memberRole == 1)
            {
                authenticationPanel.showPromoteButton(true);
                authenticationPanel.showKickoutButton(true);
            }
            else
            {
                return false;
            }
        }

        return true;
        
    }

    /// <summary>
    /// Clears this row's highlight and hides the shared popup; authenticationPanel is used without
    /// a null check.
    /// </summary>
    public void OnMemberItemCallback()
    {
        this.bgContent.color = defaultColor;
        authenticationPanel.hidePopup();
    }

    /// <summary>
    /// Redraws from the stored ClanMember, so the row shows whatever role that object holds at this
    /// point.
    /// </summary>
    public void OnClanMemberRoleChanged()
    {
        updateData(clanMember);
        this.bgContent.color = defaultColor;
        authenticationPanel.hidePopup();
    }

    void OnDestroy()
    {
        removeListener2ClickOnRow();
    }
}
