using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Hands the newest world chat message to its handles (the chat ticker on the home screen) each
/// time one arrives.
/// </summary>
public class GlobalChatManager
{
    private static GlobalChatManager ins;

    private List<OnNewMessage> handles = new List<OnNewMessage>();

    public static GlobalChatManager getIns()
    {
        if (ins == null)
        {
            ins = new GlobalChatManager();
            SmartFoxConnection.getIns().sfsGlobalChatChatHandler.AddListener(ins.handleGlobalChatMessage);
        }
        return ins;
    }

    /// <summary>
    /// With showLast the handle is told the newest message at once (null when there is none).
    /// </summary>
    public void addHandle(OnNewMessage handle, bool showLast)
    {
        if (!handles.Contains(handle))
        {
            handles.Add(handle);
        }
        if (showLast)
        {
            handle.OnNewMessage(lastMessage());
        }
    }

    public void removeHandle(OnNewMessage handle)
    {
        handles.Remove(handle);
    }

    private Sfs2X.Entities.Data.ISFSObject lastMessage()
    {
        SortedDictionary<long, SFSChatMessage> messages = SmartFoxConnection.getIns().globalChatMessages;
        return messages.Count == 0 ? null : messages.Values.Last().messageObj;
    }

    private void handleGlobalChatMessage(GlobalChatMessage.Chat.OutputMessage outputMessage)
    {
        Sfs2X.Entities.Data.ISFSObject message = lastMessage();
        foreach (OnNewMessage handle in handles.ToArray())
        {
            handle.OnNewMessage(message);
        }
    }
}
