/*
 * Keeps the my-clan tab in step with the local player's clan. If the player has a clan, it fetches
 * that clan under its own request id and passes the reply to ClanInfoView. If not, it shows the
 * intro view, whose create event then shows the new clan. Leave, role-change and join replies each
 * refresh or swap the views; a join also switches the dialog to this tab.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class MyClanInfoView : MonoBehaviour
{
    private const string REQUEST_ID = "get_my_clan";

    [SerializeField] private ClanDialog clanDialog;
    [SerializeField] private ClanInfoView clanInfoView;
    [SerializeField] private ClanIntroView clanIntroView;

    private void Awake()
    {
        SmartFoxConnection.getIns().sfsClanGetListHandler.AddListener(handleGetClanMessage);
        SmartFoxConnection.getIns().sfsClanLeaveHandler.AddListener(handleClanLeaveMessage);
        SmartFoxConnection.getIns().sfsClanMemberRoleChangedHandler.AddListener(handleClanMemberRoleChangedMessage);
        SmartFoxConnection.getIns().sfsClanJoinHandler.AddListener(handleJoinClanMessage);

        // The initial fetch happens once, in Awake. Later refreshes come from the handlers below,
        // not from OnEnable.
        if (SmartFoxConnection.getIns().userVariableController.hasClan)
        {
            requestMyClan();
        }

        clanIntroView.onCreateDoneEvent.AddListener((createdSFSClan) =>
        {
            clanInfoView.setSFSClan(createdSFSClan);
            clanInfoView.gameObject.SetActive(true);
        });
    }

    void OnEnable()
    {
        if (!SmartFoxConnection.getIns().userVariableController.hasClan)
        {
            clanIntroView.gameObject.SetActive(true);
            clanInfoView.gameObject.SetActive(false);
        }
    }

    private void OnDestroy()
    {
        SmartFoxConnection.getIns().sfsClanGetListHandler.RemoveListener(handleGetClanMessage);
        SmartFoxConnection.getIns().sfsClanLeaveHandler.RemoveListener(handleClanLeaveMessage);
        SmartFoxConnection.getIns().sfsClanMemberRoleChangedHandler.RemoveListener(handleClanMemberRoleChangedMessage);
        SmartFoxConnection.getIns().sfsClanJoinHandler.RemoveListener(handleJoinClanMessage);
    }

    private void requestMyClan()
    {
        var request = ClanMessage.GetList.InputMessage.builder()
            .withRequestId(REQUEST_ID)
            .withClanTag(SmartFoxConnection.getIns().userVariableController.clanTag)
            .build();

        SmartFoxConnection.getIns().sendRealMessage("clan_get_info", request, false);
    }

    private void handleGetClanMessage(ClanMessage.GetList.OutputMessage outputMessage)
    {
        // Other views' clan-list replies arrive on this same handler and are skipped by request
        // id.
        if (REQUEST_ID.Equals(outputMessage.requestId))
        {
            // Takes the first clan, so the reply is expected to hold at least one.
            var sfsClan = outputMessage.sfsClans[0];

            // Visibility follows hasClan at the time of the reply, so a reply that arrives after
            // the player has left fills the info view but doesn't show it.
            clanInfoView.gameObject.SetActive(SmartFoxConnection.getIns().userVariableController.hasClan);
            clanInfoView.setSFSClan(sfsClan);
        }
    }

    private void handleClanLeaveMessage(ClanMessage.Leave.OutputMessage outputMessage)
    {
        // When the leaved tag matches the player's clan tag, the intro view comes back. Otherwise
        // the info view is refilled with the clan sent in the reply.
        if (outputMessage.leavedTag.Equals(SmartFoxConnection.getIns().userVariableController.clanTag))
        {
            clanInfoView.gameObject.SetActive(false);
            clanIntroView.gameObject.SetActive(true);
        }
        else
        {
            clanInfoView.setSFSClan(outputMessage.sfsClan);
        }
    }

    /// <summary>
    /// The promote reply carries no clan, so the clan is fetched again and its members with it.
    /// </summary>
    void handleClanMemberRoleChangedMessage(ClanMessage.ChangeRole.OutputMessage outputMessage)
    {
        requestMyClan();
    }

    void handleJoinClanMessage(ClanMessage.Join.OutputMessage outputMessage)
    {
        requestMyClan();
        // requestMyClan runs before the tab switch, and the info view is filled when the reply
        // arrives.
        clanDialog.showMyClanTab();
    }
}
