/*
 * Popup of actions on one clan member. setSFSUser shows the member's name and picks the kick,
 * promote and demote buttons by comparing the local player's role with the member's role. Each
 * button asks for confirmation in a dialog and hides the popup straight away. A confirmed dialog
 * raises onKickAction or onChangeRoleAction with the stored member, and the owner turns those into
 * server requests.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class ClanMemberActionView : MonoBehaviour
{
    [SerializeField] private Text promoteButtonText;
    [SerializeField] private Text demoteButtonText;
    [SerializeField] private Text kickoutButtonText;
    [SerializeField] private Text userNicknameText;
    [SerializeField] private Button promoteButton;
    [SerializeField] private Button demoteButton;
    [SerializeField] private Button kickoutButton;

    [Header("Popup anchor.")]
    [SerializeField] private Transform anchorTransform;

    private SFSUser sfsUser;
    private OnChangeRoleAction _onChangeRoleAction;

    private OnKickAction _onKickAction;

    /// <summary>
    /// Both events are created lazily, so the owner can add listeners right after instantiation,
    /// before Start runs.
    /// </summary>
    public OnKickAction onKickAction
    {
        get
        {
            if (_onKickAction == null)
            {
                _onKickAction = new OnKickAction();
            }
            return _onKickAction;
        }
    }

    public OnChangeRoleAction onChangeRoleAction
    {
        get
        {
            if (_onChangeRoleAction == null)
            {
                _onChangeRoleAction = new OnChangeRoleAction();
            }
            return _onChangeRoleAction;
        }
    }

    void Start()
    {
        promoteButtonText.text = new PromoteToViceLeaderButtonLanguage().getText();
        demoteButtonText.text = new DemoteToMemberButtonLanguage().getText();
        kickoutButtonText.text = new KickButtonLanguage().getText();

        promoteButton.onClick.AddListener(doPromote);
        demoteButton.onClick.AddListener(doDemote);
        kickoutButton.onClick.AddListener(doKick);
    }

    public void setSFSUser(SFSUser sfsUser)
    {
        this.sfsUser = sfsUser;
        userNicknameText.text = sfsUser.nickname;

        var userClanRole = SmartFoxConnection.getIns().userVariableController.clanRole;

        // The local role is an int, hence the casts. A leader can kick any target shown, promote a
        // MEMBER or demote a VICE_LEADER; a target with role value 0 gets the kick button only.
        if (userClanRole == (int) ClanRole.LEADER)
        {
            if (sfsUser.clanRoleEnum == 0)
            {
                kickoutButton.gameObject.SetActive(true);
                promoteButton.gameObject.SetActive(false);
                demoteButton.gameObject.SetActive(false);
            }
            else if (sfsUser.clanRoleEnum == ClanRole.MEMBER)
            {
                kickoutButton.gameObject.SetActive(true);
                promoteButton.gameObject.SetActive(true);
                demoteButton.gameObject.SetActive(false);
            }
            else if (sfsUser.clanRoleEnum == ClanRole.VICE_LEADER)
            {
                kickoutButton.gameObject.SetActive(true);
                promoteButton.gameObject.SetActive(false);
                demoteButton.gameObject.SetActive(true);
            }
        }
        else if (userClanRole == (int)ClanRole.VICE_LEADER)
        {
            // A vice leader gets only the kick button, whatever the target's role. Any other local
            // role leaves the buttons as the prefab set them.
            kickoutButton.gameObject.SetActive(true);
            promoteButton.gameObject.SetActive(false);
            demoteButton.gameObject.SetActive(false);
        }
    }

    private void doKick()
    {
        SoundEffectController.spawn0(SoundType.Button);

        var listener = new ConfirmClanKickDialogAdapter();
        listener.onKickAction.AddListener(() =>
        {
            // The popup is already inactive when this runs, but the closure still reaches sfsUser,
            // so the event reports the right member.
            onKickAction.Invoke(sfsUser);
        });

        TwoButtonDialog.static_Show(listener, OverlayCanvasController.getIns().transform);
        gameObject.SetActive(false);
    }

    private void doDemote()
    {
        SoundEffectController.spawn0(SoundType.Button);

        // A demote always targets MEMBER and a promote always targets VICE_LEADER. The same role
        // goes both to the dialog and to the event.
        var listener = new ConfirmClanDemoteDialogAdapter((int)ClanRole.MEMBER);
        listener.onChangeRoleAction.AddListener(() =>
        {
            onChangeRoleAction.Invoke(sfsUser, ClanRole.MEMBER);
        });

        TwoButtonDialog.static_Show(listener, OverlayCanvasController.getIns().transform);
        gameObject.SetActive(false);
    }

    public void doPromote()
    {
        SoundEffectController.spawn0(SoundType.Button);

        var listener = new ConfirmClanPromoteDialogAdapter((int)ClanRole.VICE_LEADER);
        listener.onChangeRoleAction.AddListener(() =>
        {
            onChangeRoleAction.Invoke(sfsUser, ClanRole.VICE_LEADER);
        });

        TwoButtonDialog.static_Show(listener, OverlayCanvasController.getIns().transform);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Make the popup menu follow position of some object.
    /// (such as ClanMemberItem)
    /// </summary>
    public void followTransform(Transform ft)
    {
        // Copies the world position, so the anchor lines up with the row even though the popup is
        // parented to the overlay canvas.
        anchorTransform.position = ft.position;
    }

    public class OnKickAction : UnityEvent<SFSUser>
    {

    }

    public class OnChangeRoleAction : UnityEvent<SFSUser, ClanRole>
    {

    }
}
