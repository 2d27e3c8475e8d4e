/*
 * Confirms promoting a clan member. The one-argument constructor creates onChangeRoleAction, so OK
 * only invokes it. The four-argument constructor leaves it null, so OK hides the given GameObject
 * and starts a ClanPromoteMemberTask with newRole.
 */
using UnityEngine;
using UnityEngine.Events;

public class ConfirmClanPromoteDialogAdapter : BaseTwoButtonDialogAdapter
{
    private GameObject go;

    private ClanMember memberPromote;

    private ClanMemberItem memberPromoteItem;

    private int newRole;

    public UnityEvent onChangeRoleAction;
    public ConfirmClanPromoteDialogAdapter(int newRole) { this.newRole = newRole; onChangeRoleAction = new UnityEvent(); }

    public ConfirmClanPromoteDialogAdapter(ClanMember memberPromote, ClanMemberItem memberPromoteItem, int newRole, GameObject go)
    {
        this.go = go;
        this.newRole = newRole;
        this.memberPromote = memberPromote;
        this.memberPromoteItem = memberPromoteItem;
    }

    public override string getTitle()
    {
        return new PromoteMemberLAnguage().getText();
    }

    public override string getNote()
    {
        return new NoteClanPromoteLanguage().getText();
    }

    public override string getCancelButton()
    {
        return new CancelLanguage().getText();
    }

    public override string getOkButton()
    {
        return new PromoteButtonLanguage().getText();
    }

    public override void onOkButton()
    {
        if (onChangeRoleAction != null) { onChangeRoleAction.Invoke(); return; }
        go.SetActive(false);

        // The callback captures both fields. When the task calls it, memberPromoteItem is
        // refreshed from the same ClanMember object that was passed to the task.
        new ClanPromoteMemberTask(memberPromote, newRole, delegate
        {
            memberPromoteItem.updateData(memberPromote);
        });
    }

    public override void onCancelButton()
    { }
}
