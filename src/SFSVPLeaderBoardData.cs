/*
 * A read-only wrapper over one leaderboard entry. It exposes the player tag, the score exposed as
 * vp, and the rank as a long, each read from the wrapped object on access. Utils.toList wraps
 * every object of a server array in order, and an empty array gives an empty list.
 */
using Sfs2X.Entities.Data;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SFSVPLeaderBoardData
{
    public SFSVPLeaderBoardData(ISFSObject leaderBoardData)
    {
        this.leaderBoardData = leaderBoardData;
    }

    public ISFSObject leaderBoardData { get; private set; }

    /// <summary>
    /// These keys differ from the user wrapper's: here the player tag is under "m", not "u", and vp
    /// is stored under "score".
    /// </summary>
    public const string KEY_PLAYER_TAG_STRING = "m"; //index:0
    public const string KEY_VP_INT = "score"; //index:1
    public const string KEY_RANK_LONG = "rank"; //index:2

    public string playerTag { get { return leaderBoardData.GetUtfString(KEY_PLAYER_TAG_STRING); } }
    public int vp { get { return leaderBoardData.GetInt(KEY_VP_INT); } }
    /// <summary>
    /// Rank is read with GetLong, unlike vp, which is read as an int.
    /// </summary>
    public long rank { get { return leaderBoardData.GetLong(KEY_RANK_LONG); } }

    public class Utils
    {

        public static List<SFSVPLeaderBoardData> toList(ISFSArray leaderBoardArray)
        {
            List<SFSVPLeaderBoardData> sfsLeaderBoardDatas = new List<SFSVPLeaderBoardData>();
            for (int i = 0; i < leaderBoardArray.Count; i++)
            {
                SFSVPLeaderBoardData sfsLeaderBoardData = new SFSVPLeaderBoardData(leaderBoardArray.GetSFSObject(i));
                sfsLeaderBoardDatas.Add(sfsLeaderBoardData);
            }
            return sfsLeaderBoardDatas;
        }
    }
}
