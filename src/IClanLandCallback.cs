/*
 * Clan land notifications keyed by campaignId, landId and a prefix string; data changes and wins
 * also pass the land's ISFSObject.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public interface IClanLandCallback
{
    void OnLandDataChanged(int campaignId, int landId, string prefix, ISFSObject landData);
    /// <summary>
    /// Omitting landIsAttacking reports true.
    /// </summary>
    void OnLandIsAttacking(int campaignId, int landId, string prefix, bool landIsAttacking = true);
    void OnWinLand(int campaignId, int landId, string prefix, ISFSObject landData);
    void OnCompletedNotifyAllLands(int campaignId, int landId, string prefix);
}
