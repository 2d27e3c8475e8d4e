using UnityEngine;

/// <summary>
/// Opens a conversation prefab (named after its ConversationType or tutorial id) under the overlay
/// canvas. The panel comes back inactive: callers show it when its moment comes.
/// </summary>
public class SayingByEventController
{
    private const string PREFAB_PATH = "Prefabs/Conversations/";

    public static GameObject conversation(ConversationType type)
    {
        return conversation(type, null, null);
    }

    /// <summary>
    /// methodName is called by name on target when the conversation ends.
    /// </summary>
    public static GameObject conversation(ConversationType type, MonoBehaviour target, string methodName)
    {
        GameObject go = conversation(type.ToString());
        SayingController saying = go.GetComponent<SayingController>();
        saying.callbackTarget = target;
        saying.callbackMethod = methodName;
        return go;
    }

    /// <summary>
    /// Null when the id has no conversation. The panel is named after the id.
    /// </summary>
    public static GameObject conversation(string id)
    {
        GameObject prefab = Resources.Load<GameObject>(PREFAB_PATH + id);
        if (prefab == null)
        {
            return null;
        }
        GameObject go = Object.Instantiate(prefab);
        go.SetActive(false);
        go.name = id;
        new SetParentJob(go.transform, OverlayCanvasController.getIns().transform).exe();
        return go;
    }
}
