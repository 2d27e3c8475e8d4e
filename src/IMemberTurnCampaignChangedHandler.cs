/*
 * Same method signature as IClanWarTurnChangedHandler, so one method can implement both
 * interfaces.
 */
using Tacticsoft;
using UnityEngine;

public interface IMemberTurnCampaignChangedHandler
{
    void OnMemberTurnChanged(string playerTag, int memberTurn);
}
