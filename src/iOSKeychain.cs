/*
 * Gives lazy access to one scene-persistent IOSKeychain component through getIns, plus player-tag,
 * rating, key-value, version and device queries that log messages or return String.Empty or false.
 */
using System;
using UnityEngine;

//Singleton class
public class IOSKeychain : MonoBehaviour
{
    private static IOSKeychain ins;

    public static IOSKeychain getIns()
    {
        // The first call builds the host object and later calls reuse it; if it was destroyed,
        // Unity's null comparison reports true and a new one is made.
        if (ins == null)
        {
            GameObject go = new GameObject();
            // Keeps the host across scene loads so the cached reference stays valid.
            DontDestroyOnLoad(go);
            ins = go.AddComponent<IOSKeychain>();
            go.name = "IOSKeychain";
        }
        return ins;
    }

    // Log the player tag
    public void _setPlayerTag(string playerTag)
    {
        Debug.LogFormat("Set player tag to keychain: {0}", playerTag);
    }

    // Log the rating and review request
    public void _openRatingAndReview()
    {
        Debug.Log("openRatingAndReview ");
    }

    public string _getPlayerTag()
    {
        string playerTag = String.Empty;
        return playerTag;
    }

    public string _getString(string key)
    {
        return String.Empty;
    }

    public void _saveString(string key, string value)
    {

    }

    public string _getVersionCode()
    {
        return String.Empty;
    }

    public bool _isIphoneX()
    {
        return false;
    }
}
