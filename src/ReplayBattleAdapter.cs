/*
 * Plays back a recorded battle: rune data comes from the saved "m_runes" or "o_runes" according to
 * the player's side. saveReplay stores nothing and only logs whether the replay random adapter
 * ended up empty.
 */
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using UnityEngine;

public class ReplayBattleAdapter : BaseBattleAdapter
{
    public ReplayBattleAdapter(ISFSObject battleData) : base(battleData)
    {
    }

    public override ISFSObject initPlayerRuneData()
    {
        if (playerSide == UnitSide.Left)
        {
            if (!battleData.IsNull("m_runes"))
                return battleData.GetSFSObject("m_runes");
        }
        else
        {
            if (!battleData.IsNull("o_runes"))
                return battleData.GetSFSObject("o_runes");
        }
        return null;
    }

    public override void saveReplay(UnitSide winSide)
    {
        ReplayRandomAdapter replayRandomAdapter =
            randomAdapter as ReplayRandomAdapter;

        // Assumes randomAdapter is a ReplayRandomAdapter. An empty adapter is logged as "Replay
        // OK" and anything else as "Replay Fail".
        if (replayRandomAdapter.isEmpty())
        {
            Debug.LogErrorFormat("Replay OK");
        }
        else
        {
            Debug.LogErrorFormat("Replay Fail");
        }
    }
}
