/*
 * Two parameterless notifications: one for a member item, one for a role change.
 */
using UnityEngine;

public interface ClanMemberItemCallback
{
    void OnMemberItemCallback();

    void OnClanMemberRoleChanged();
}
