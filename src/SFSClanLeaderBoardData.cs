/*
 * Wraps one clan leaderboard entry, reading tag, score and rank by the KEY_ constants, and
 * converts an array of entries into a list.
 */
using Sfs2X.Entities.Data;
using System.Collections.Generic;

public class SFSClanLeaderBoardData
{
    public SFSClanLeaderBoardData(ISFSObject leaderBoardData)
    {
        this.leaderBoardData = leaderBoardData;
    }

    public ISFSObject leaderBoardData { get; private set; }

    public const string KEY_CLAN_TAG_STRING = "m";
    public const string KEY_CLAN_POINT_INT = "score";
    public const string KEY_RANK_LONG = "rank";

    public string clanTag
    {
        get { return leaderBoardData.GetUtfString(SFSClanLeaderBoardData.KEY_CLAN_TAG_STRING); }
    }

    public int clanPoint
    {
        get { return leaderBoardData.GetInt(KEY_CLAN_POINT_INT); }
    }

    public long rank
    {
        // Rank is read as a long, unlike the int score.
        get { return leaderBoardData.GetLong(KEY_RANK_LONG); }
    }

    public class Utils
    {
        public static List<SFSClanLeaderBoardData> toList(ISFSArray leaderBoardArray)
        {
            List<SFSClanLeaderBoardData> list = new List<SFSClanLeaderBoardData>();
            // Preserves the array order, so the list follows whatever order the entries arrived
            // in.
            for (var i = 0; i < leaderBoardArray.Count; i++)
            {
                SFSClanLeaderBoardData lb = new SFSClanLeaderBoardData(leaderBoardArray.GetSFSObject(i));
                list.Add(lb);
            }
            return list;
        }
    }

}
