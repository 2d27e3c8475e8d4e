using UnityEngine;

/// <summary>
/// The chat dialog; its world and clan chat panels (GlobalChatBinder, ClanChatBinder) live in the
/// prefab.
/// </summary>
public class ChatDialog : BaseDialog
{
    private const string PREFAB_PATH = "Prefabs/Dialogs/ChatDialog/ChatDialog";

    public static ChatDialog show(Transform parent)
    {
        GameObject go = Instantiate(Resources.Load<GameObject>(PREFAB_PATH));
        new SetParentJob(go.transform, parent).exe();
        return go.GetComponent<ChatDialog>();
    }
}
