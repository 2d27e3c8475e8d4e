/*
 * Confirms demoting a clan member, then either hands the decision to listeners or runs the
 * demotion itself. The one-argument constructor creates onChangeRoleAction, so OK only invokes it.
 * The three-argument constructor leaves it null, so OK hides the given GameObject and starts a
 * task chosen by the member's current role. The question text depends on newRole.
 */
using UnityEngine;
using UnityEngine.Events;

public class ConfirmClanDemoteDialogAdapter : BaseTwoButtonDialogAdapter
{
    private GameObject go;

    private ClanMember memberDemote;

    private int newRole;

    /// <summary>
    /// Created only by the one-argument constructor. Whether it is null decides which OK path runs,
    /// even when no listeners are attached.
    /// </summary>
    public UnityEvent onChangeRoleAction;
    public ConfirmClanDemoteDialogAdapter(int newRole) { this.newRole = newRole; onChangeRoleAction = new UnityEvent(); }

    public ConfirmClanDemoteDialogAdapter(ClanMember memberDemote, int newRole, GameObject go)
    {
        this.go = go;
        this.memberDemote = memberDemote;
        this.newRole = newRole;
    }

    public override string getTitle()
    {
        return new DemoteMemberLAnguage().getText();
    }

    public override string getNote()
    {
        return new NoteClanDemoteLanguage(newRole).getText();
    }

    public override string getCancelButton()
    {
        return new CancelLanguage().getText();
    }

    public override string getOkButton()
    {
        return new DemoteButtonLanguage().getText();
    }

    public override void onOkButton()
    {
        if (onChangeRoleAction != null) { onChangeRoleAction.Invoke(); return; }
        go.SetActive(false);

        // Role 9 demotes a leader, and ClanManager picks the member who takes over. Role 8 goes
        // through the promote task with newRole and no callback. Any other role only hides go.
        if (memberDemote.memberRole == 9)
        {
            new ClanDemoteLeaderToMemberTask(memberDemote, ClanManager.instance.getNewLeaderInClan(memberDemote));
        }else if (memberDemote.memberRole == 8)
        {
            new ClanPromoteMemberTask(memberDemote, newRole, null);
        }
    }

    public override void onCancelButton()
    { }
}

/// <summary>
/// Title text: "Demote Leader" in every language.
/// </summary>
public class DemoteMemberLAnguage : BaseLanguageAdapter
{

    protected override string getEnglishText()
    {
        return "Demote Leader";
    }

    protected override string getSpanishText()
    {
        return "Degradar líder";
    }

    protected override string getRussianText()
    {
        return "Понизить лидера";
    }

    protected override string getItalianText()
    {
        return "Degrada Leader";
    }

    protected override string getChineseSimpleText()
    {
        return "降级领导";
    }

    protected override string getChineseTradText()
    {
        return "降級領導";
    }

    protected override string getJapaneseText()
    {
        return "リーダーを降格する";
    }

    protected override string getGermanText()
    {
        return "Führer degradieren";
    }

    protected override string getFrenchText()
    {
        return "Rétrograder le chef";
    }

    protected override string getVietNamText()
    {
        return "Hạ chức chủ clan";
    }

    protected override string getTurkishText()
    {
        return "Lider indirgeme";
    }

    protected override string getDutchText()
    {
        return "Degraderen leider";
    }
}

/// <summary>
/// Builds the question from a role code: 9 inserts the leader name, 8 the vice-leader name, and any
/// other value leaves roleName empty. For role 8, the English text is Do you want to demote this,
/// then the vice-leader text, then to member?. Only English and Vietnamese are overridden.
/// </summary>
public class NoteClanDemoteLanguage : BaseLanguageAdapter
{
    private string roleName = string.Empty;

    public NoteClanDemoteLanguage(int role)
    {
        if (role == 9)
        {
            roleName = new LeaderLanguage().getText();
        }
        else if (role == 8)
        {
            roleName = new ViceLeaderLanguage().getText();
        }
    }

    protected override string getEnglishText()
    {
        return string.Format("Do you want to demote this {0} to member?", roleName);
    }

    protected override string getVietNamText()
    {
        return string.Format("Bạn có muốn hạ {0} thành thành viên ?", roleName);
    }
}
