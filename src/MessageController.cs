/*
 * Shows each new global chat message as "name : text" in a UI text, registering with
 * GlobalChatManager on start and unregistering on destroy; a null message clears the text.
 */
using UnityEngine;
using UnityEngine.UI;

public class MessageController: MonoBehaviour, OnNewMessage
{
    public Text mes_text;
    // Use this for initialization
    void Start()
    {
        GlobalChatManager.getIns().addHandle(this, true);
    }
    void OnDestroy()
    {
        GlobalChatManager.getIns().removeHandle(this);
    }

    public void showChatDialog()
    {
        ChatDialog.show(OverlayCanvasController.getIns().transform);
    }
    #region OnChangeValue members

    public void OnChangeValue(int count)
    {
    }

    #endregion

    #region OnNewMessage members

    public void OnNewMessage(Sfs2X.Entities.Data.ISFSObject mes)
    {
        if (mes != null)
        {
            string userName = mes.GetUtfString("n");
            string text = mes.GetUtfString("m");
            // Only the separator and message body are coloured white; the user name keeps the
            // text's own colour.
            mes_text.text = string.Format("{0} <color=white>: {1}</color>", userName, text);
        }
        else
        {
            mes_text.text = string.Empty;
        }
    }
    #endregion
}
