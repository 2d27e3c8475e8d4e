/*
 * Helpers over SmartFox data objects. They copy int or int-array entries from one object into
 * another, read a nested object with a fallback, and turn an object into an int-to-int dictionary.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using System.Collections.Generic;

public class SFSObjectUtis
{
    public static ISFSObject mergeInts(ISFSObject fromO, ISFSObject toO)
    {
        string[] arr = fromO.GetKeys();
        for (int currentIndex = 0; currentIndex < arr.Length; currentIndex++)
        {
            // toO is changed in place: keys it shares with fromO are overwritten, and other keys
            // are kept. The same object is returned.
            toO.PutInt(arr[currentIndex], fromO.GetInt(arr[currentIndex]));
        }

        return toO;
    }

    public static ISFSObject mergeIntArray(ISFSObject fromO, ISFSObject toO)
    {
        string[] arr = fromO.GetKeys();
        for (int currentIndex = 0; currentIndex < arr.Length; currentIndex++)
        {
            // Works like mergeInts, but copies int arrays key by key.
            toO.PutIntArray(arr[currentIndex], fromO.GetIntArray(arr[currentIndex]));
        }

        return toO;
    }

    public static ISFSObject getSFSObjectWithDefaultValue(ISFSObject fromO, string key)
    {
        return getSFSObjectWithDefaultValue(fromO, key, SFSObject.NewInstance());
    }

    public static ISFSObject getSFSObjectWithDefaultValue(ISFSObject fromO, string key, ISFSObject defaultValue)
    {
        ISFSObject result = fromO.GetSFSObject(key);
        // When GetSFSObject gives null, the fallback is returned instead; the two-argument
        // overload uses a fresh empty SFSObject.
        if (result == null)
        {
            result = defaultValue;
        }

        return result;
    }

    /// <summary>
    /// Reads every key of fromO as an int key with an int value.
    /// </summary>
    public static Dictionary<int, int> toDic(ISFSObject fromO)
    {
        var result = new Dictionary<int, int>();
        foreach (string key in fromO.GetKeys())
        {
            // int.Parse throws on a non-numeric key such as "a"; a key "7" with value 3 becomes
            // the entry 7 to 3.
            result[int.Parse(key)] = fromO.GetInt(key);
        }

        return result;
    }
}
