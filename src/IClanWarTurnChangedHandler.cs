/*
 * Tells the listener that the player with this tag now has the given member turn.
 */
using UnityEngine;

public interface IClanWarTurnChangedHandler
{
    void OnMemberTurnChanged(string playerTag, int memberTurn);
}
