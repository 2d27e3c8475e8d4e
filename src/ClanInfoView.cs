/*
 * Shows one clan's details and members and offers join, leave, edit and invite actions. setSFSClan
 * is the entry point: it fills the texts and logo, decides which action buttons appear, then asks
 * the server for the member profiles. The matching user-list reply rebuilds the member rows, and
 * clicking a non-leader row opens a popup whose kick and role events are turned into server
 * messages here. Join and leave confirmations disable their button until a join reply or the next
 * setSFSClan re-enables it. Editing swaps this view for the edit view and back again.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class ClanInfoView : MonoBehaviour
{
    [Header("Title Text")]
    [SerializeField] private Text clanTagTitleText;
    [SerializeField] private Text clanEntryTypeTitleText;
    [SerializeField] private Text clanPointTitleText;
    [SerializeField] private Text clanScrollTitleText;
    [SerializeField] private Text clanRequireTitleText;
    [SerializeField] private Text clanQuotaTitleText;


    [Header("Info Text")]
    [SerializeField] private Text clanTagValueText;
    [SerializeField] private Text clanNameValueText;
    [SerializeField] private Text clanDesValueText;
    [SerializeField] private Text clanEntryTypeValueText;
    [SerializeField] private Text clanQuotaValueText;
    [SerializeField] private Text clanPointValueText;
    [SerializeField] private Text clanScrollValueText;
    [SerializeField] private Text clanRequireVPValueText;
    [SerializeField] private Text clanRequireLevelValueText;

    [Header("Logo")] [SerializeField] private ClanLogoBehaviour clanLogoBehaviour;

    [Header("Content & Item")] [SerializeField] private GameObject memberContent;

    [Header("Join Button")] [SerializeField]
    private Button joinButton;

    [SerializeField] private Text joinButtonText;
    [SerializeField] private Button leaveClanButton;
    [SerializeField] private Text leaveClanButtonText;
    [SerializeField] private Button editClanButton;
    [SerializeField] private Text editClanButtonText;
    [SerializeField] private Button inviteClanButton;
    [SerializeField] private Text inviteClanButtonText;

    [SerializeField] private CreateOrEditClanInfoView createOrEditClanInfoView;

    /// <summary>
    /// The clan currently shown. Only setSFSClan sets it, and the member request and the join, edit
    /// and invite actions read it, so setSFSClan has to run before any of them.
    /// </summary>
    private SFSClan sfsClan;

    /// <summary>
    /// Guards the edit-done listener so that repeated edit clicks don't stack copies of it on the
    /// edit view's event.
    /// </summary>
    private bool editDoneHooked;


    private void Awake()
    {
        // Network listeners are bound in Awake and unbound in OnDestroy rather than tied to
        // OnEnable, so replies that arrive while this view is hidden still update it.
        SmartFoxConnection.getIns().sfsUserGetListHandler.AddListener(handleGetUserListMessage);
        SmartFoxConnection.getIns().sfsClanJoinHandler.AddListener(handleJoinClanMessage);

        joinButton.onClick.AddListener(doJoinClan);
        leaveClanButton.onClick.AddListener(doLeaveClan);
        editClanButton.onClick.AddListener(doEditClan);
        inviteClanButton.onClick.AddListener(doInviteMember);
    }

    private void OnEnable()
    {
        // Captions are read again from the language classes on every enable, not just once.
        clanPointTitleText.text = new ClanPointLanguage().getText();
        clanScrollTitleText.text = new ClanScrollLanugage().getText();
        clanTagTitleText.text = new ClanTagLanguage().getText();
        clanQuotaTitleText.text = new MembersTextLanguage().getText();
        clanRequireTitleText.text = new RequirementLanguage().getText();
        clanEntryTypeTitleText.text = new EntryTypeLanguage().getText();
        joinButtonText.text = new JoinLanguage().getText();
        leaveClanButtonText.text = new LeaveButtonLanguage().getText();
        editClanButtonText.text = new EditLanguange().getText();
        inviteClanButtonText.text = new InviteMemberToJoinLanguage().getText();
    }

    private void OnDestroy()
    {
        SmartFoxConnection.getIns().sfsUserGetListHandler.RemoveListener(handleGetUserListMessage);
        SmartFoxConnection.getIns().sfsClanJoinHandler.RemoveListener(handleJoinClanMessage);
    }

    private void sendGetClanMembers()
    {
        // Asks for the profiles of every tag in memberList in one message. The reply filter in
        // handleGetUserListMessage depends on the clan tag being used as the request id.
        var request = UserMessage.GetList.InputMessage.builder()
            .withRequestId(sfsClan.clanTag)
            .withPlayerTags(sfsClan.memberList)
            .build();

        SmartFoxConnection.getIns().sendRealMessage("get_user_data", request, false);
    }

    /// <summary>
    /// The reply to this view's own request (its clan tag) rebuilds the whole member list; other
    /// lists' user-list replies are left to them.
    /// </summary>
    private void handleGetUserListMessage(UserMessage.GetList.OutputMessage outputMessage)
    {
        // The null check also drops replies that arrive before setSFSClan has ever run.
        if (sfsClan == null || !sfsClan.clanTag.Equals(outputMessage.requestId))
        {
            return;
        }
        // Old rows are removed before new ones are added, so a repeated reply replaces the list
        // instead of appending to it. An empty sfsUsers leaves the list empty.
        clearAllClanMemberItem();

        foreach (var sfsUser in outputMessage.sfsUsers)
        {
            bornClanMemberItem(sfsUser);
        }
    }

    public void setSFSClan(SFSClan sfsClan)
    {
        this.sfsClan = sfsClan;

        clanTagValueText.text = sfsClan.clanTag;
        clanLogoBehaviour.setClanLogoId(sfsClan.logoId);
        clanNameValueText.text = sfsClan.clanName;
        clanDesValueText.text = sfsClan.description;
        // Member count over quota. For example, 12 tags in memberList with a quota of 30 show as
        // "12/30".
        clanQuotaValueText.text = string.Format("{0}/{1}", sfsClan.memberList.Length, sfsClan.quota);
        clanPointValueText.text = sfsClan.clanPoint + "     ";
        clanScrollValueText.text = sfsClan.scroll + "     ";
        clanRequireLevelValueText.text = sfsClan.requiredLevel.ToString();
        clanRequireVPValueText.text = sfsClan.requiredVP.ToString();
        clanEntryTypeValueText.text = ClanManager.getTypeClan(sfsClan.type);

        // Re-enables the leave button, which doLeaveClan disables after confirmation. The join
        // button is re-enabled only by handleJoinClanMessage.
        leaveClanButton.interactable = true;
        // SmartFoxConnection decides each action button's visibility for this clan, so this view
        // holds no role rules of its own.
        joinButton.gameObject.SetActive(SmartFoxConnection.getIns().canJoinClan(sfsClan));
        leaveClanButton.gameObject.SetActive(SmartFoxConnection.getIns().canLeaveClan(sfsClan));
        editClanButton.gameObject.SetActive(SmartFoxConnection.getIns().canEditClan(sfsClan));
        inviteClanButton.gameObject.SetActive(SmartFoxConnection.getIns().canInviteMemberToClan(sfsClan));

        // The member request goes out last, after sfsClan is stored, because the reply handler
        // compares against sfsClan.clanTag.
        sendGetClanMembers();
    }

    private void clearAllClanMemberItem()
    {
        var tr = memberContent.transform;
        // Unity's Destroy takes effect at the end of the frame, so childCount and GetChild(i) stay
        // stable while this loop runs.
        for (var i = 0; i < tr.childCount; i++)
        {
            Destroy(tr.GetChild(i).gameObject);
        }
    }

    private void bornClanMemberItem(SFSUser sfsUser)
    {
        var item = Resources.Load<GameObject>("Prefabs/Clan/Info/MemberItem");
        var clanMemberItem = Instantiate(item);

        // Passing false keeps the prefab's local layout when the row is placed inside the content
        // container.
        clanMemberItem.transform.SetParent(memberContent.transform, false);

        var clanMemberItemBehaviour = clanMemberItem.GetComponent<ClanMemberItem>();
        clanMemberItemBehaviour.setSFSUser(sfsUser);
        // The listener belongs to the row and goes away with it on the next rebuild.
        clanMemberItemBehaviour.onClick.AddListener(onClickOnClanMember);
    }

    private void onClickOnClanMember(SFSUser sfsUser, ClanMemberItem clanMemberItem)
    {
        // Leader rows open no popup. For any other row, a new action popup is created on the
        // overlay canvas and moved to that row's anchor.
        if (sfsUser.clanRoleEnum != ClanRole.LEADER)
        {
            var item = Resources.Load<GameObject>("Prefabs/Clan/Info/ClanMemberActionView");
            var clanMemberActionObj = Instantiate(item);
            clanMemberActionObj.transform.SetParent(OverlayCanvasController.getIns().transform, false);

            var clanMemberActionView = clanMemberActionObj.GetComponent<ClanMemberActionView>();
            clanMemberActionView.setSFSUser(sfsUser);
            // A kick reuses the "clanLeave" command, but with the target's player tag instead of
            // the local player's tag used in doLeaveClan.
            clanMemberActionView.onKickAction.AddListener((user) => SmartFoxConnection.getIns().sendRealMessage("clanLeave", ClanMessage.Leave.InputMessage.builder().withPlayerTag(user.playerTag).build(), false));
            // The role is sent as its int value, for example ClanRole.VICE_LEADER from a promote
            // or ClanRole.MEMBER from a demote.
            clanMemberActionView.onChangeRoleAction.AddListener((user, role) => SmartFoxConnection.getIns().sendRealMessage("clanPromote", ClanMessage.ChangeRole.InputMessage.builder().withPlayerTag(user.playerTag).withRole((int)role).build(), false));
            clanMemberActionView.followTransform(clanMemberItem.anchor2ShowAuthorizationPopup);
        }
    }


    private void doJoinClan()
    {
        // Nothing is sent until the dialog is confirmed. After that, the join button stays
        // disabled until a join reply arrives.
        var listener = new ConFirmJoinClanDialogAdapter();
        listener.onUserConfirmJoinClanEvent.AddListener(() =>
        {
            var request = ClanMessage.Join.InputMessage.builder()
                .withClanTag(sfsClan.clanTag)
                .build();

            SmartFoxConnection.getIns().sendRealMessage("clanJoin", request, false);
            joinButton.interactable = false;
        });

        TwoButtonDialog.static_Show(listener, OverlayCanvasController.getIns().transform);
    }

    private void doLeaveClan()
    {
        SoundEffectController.spawn0(SoundType.Button);

        var listener = new ConfirmClanLeaveDialogAdapter();
        listener.onConfirmLeaveClanEvent.AddListener(() =>
        {
            // The leave request names the local player's tag, not the clan's.
            var request = ClanMessage.Leave.InputMessage.builder()
                .withPlayerTag(SmartFoxConnection.getIns().userVariableController.playerTag)
                .build();

            SmartFoxConnection.getIns().sendRealMessage("clanLeave", request, false);
            leaveClanButton.interactable = false;
        });

        TwoButtonDialog.static_Show(listener, OverlayCanvasController.getIns().transform);
    }

    /// <summary>
    /// The first edit click adds the one listener to onEditDoneEvent; each finished edit shows the
    /// edited clan.
    /// </summary>
    private void doEditClan()
    {
        SoundEffectController.spawn0(SoundType.Button);

        // If no edit view is assigned, the click only plays the sound.
        if (createOrEditClanInfoView != null)
        {
            // The edit view gets the current clan before it is shown. When editing is done,
            // setSFSClan with the edited clan also fetches the member list again.
            createOrEditClanInfoView.setSFSClan(sfsClan);
            if (!editDoneHooked)
            {
                editDoneHooked = true;
                createOrEditClanInfoView.onEditDoneEvent.AddListener((editedClan) =>
                {
                    setSFSClan(editedClan);
                    createOrEditClanInfoView.gameObject.SetActive(false);
                    gameObject.SetActive(true);
                });
            }

            createOrEditClanInfoView.gameObject.SetActive(true);
            // This view hides itself and comes back through the done listener above.
            gameObject.SetActive(false);
        }
    }

    void doInviteMember()
    {
        SoundEffectController.spawn0(SoundType.Button);

        // Visibility is recomputed right after checkSendInviteMemberToClan, so any change that
        // call makes to canInviteMemberToClan shows up immediately.
        SmartFoxConnection.getIns().checkSendInviteMemberToClan();
        inviteClanButton.gameObject.SetActive(SmartFoxConnection.getIns().canInviteMemberToClan(sfsClan));

        // The invite is sent as a global chat message whose text is built from the clan name.
        var request = GlobalChatMessage.Chat.InputMessage.builder()
            .withMessage(new SendClanCreateToGlobal(sfsClan.clanName).getText())
            .build();

        SmartFoxConnection.getIns().sendRealMessage("global_chat", request, false);
    }


    private void handleJoinClanMessage(ClanMessage.Join.OutputMessage outputMessage)
    {
        // Any join reply re-enables the button, whichever clan it concerns.
        joinButton.interactable = true;
    }
}
