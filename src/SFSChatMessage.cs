/*
 * Wraps a chat message record read by the keys in Params, and builds collections of messages
 * ordered by send time.
 */
using System;
using Sfs2X.Entities.Data;
using System.Collections.Generic;

[Serializable]
public class SFSChatMessage
{
    public SFSChatMessage(ISFSObject m)
    {
        this.messageObj = m;
    }

    public ISFSObject messageObj { get; private set; }

    public long messageId
    {
        get { return messageObj.GetLong(Params.messageId); }
    }

    public string message
    {
        get { return messageObj.GetUtfString(Params.message); }
    }


    public long time
    {
        get { return messageObj.GetLong(Params.time); }
    }

    public string playerTag
    {
        get { return messageObj.GetUtfString(Params.playerTag); }
    }

    public string nickname
    {
        get { return messageObj.GetUtfString(Params.nickname); }
    }

    public class Params
    {
        public const String messageId = "mid";
        public const String message = "m";
        public const String time = "t";
        public const String playerTag = "u";
        public const String nickname = "n";
        public const String expireTime = "expire";
    }

    public class Utils
    {
        /// <summary>
        /// Keyed by send time; messages sent at the same time are all kept. Ascending order,
        /// oldest first.
        /// </summary>
        public static SortedDictionary<long, SFSChatMessage> toSortedDic(ISFSArray array)
        {
            // Reads each array element as an SFS object and adds it under its own time, using a
            // comparer from SFSUser.Utils.
            SortedDictionary<long, SFSChatMessage> dic = new SortedDictionary<long,SFSChatMessage>(new SFSUser.Utils.DuplicateKeyComparer<long>());
            for (var i = 0; i < array.Count; i++)
            {
                SFSChatMessage m = new SFSChatMessage(array.GetSFSObject(i));
                dic.Add(m.time, m);
            }
            return dic;
        }
    }

    /// <summary>
    /// Orders longs from largest to smallest: Compare(1, 2) returns 2.CompareTo(1), which is
    /// positive, so 2 sorts before 1.
    /// </summary>
    public class DescendingComparer : IComparer<long>
    {
        public int Compare(long x, long y)
        {
            return y.CompareTo(x);
        }
    }

}
