/*
 * Fills one chat row of a table view from a server message object and, when clicked, may open clan
 * info. setChatMessage must run before onClick, because it stores the dialog, clan tag and mode
 * flag that onClick reads.
 */
using Sfs2X.Entities.Data;
using Tacticsoft;
using UnityEngine;
using UnityEngine.UI;

public class Message : TableViewCell
{
    [Header("User Name")]
    public Text userNameText;

    [Header("Content Chat")]
    public Text contentChatText;

    [Header("Time Chat")]
    public Text timeChatText;

    [Header("Role Clan")]
    public Text roleClanText;

    private string clanTag;
    private bool canShowInfo;
    private GameObject dialog;

    public void setChatMessage(ISFSObject chatMessage, int modeChat, GameObject dialog)
    {
        this.dialog = dialog;
        userNameText.text = chatMessage.GetUtfString("n");
        contentChatText.text = chatMessage.GetUtfString("m");
        // The age is found with integer division before it becomes a float, so a difference of 999
        // gives 0 and shows "just now", as does any negative difference.
        float currentDateTime = (GameUtils.getCurrentTimeJava() - chatMessage.GetLong("t")) / 1000L;
        if (currentDateTime <= 0)
        {
            timeChatText.text = "just now";
        }
        else
        {
            timeChatText.text = GameUtils.formatDateTime(currentDateTime, false) + " ago";
        }

        if (chatMessage.ContainsKey("role"))
        {
            roleClanText.text = chatMessage.GetUtfString("role");
            roleClanText.gameObject.SetActive(true);
        }
        else
        {
            roleClanText.gameObject.SetActive(false);
        }

        // Resetting the tag to null when the key is absent stops a tag from an earlier call on
        // this cell from reaching onClick.
        if (chatMessage.ContainsKey("ts"))
        {
            clanTag = chatMessage.GetUtfString("ts");
        }
        else
        {
            clanTag = null;
        }

        if (modeChat == 1)
        {
            canShowInfo = true;
        }
        else
        {
            canShowInfo = false;
        }
    }

    public void onClick()
    {
        // Both conditions must hold, so a click in any mode other than 1, or with no tag, does
        // nothing.
        if (!string.IsNullOrEmpty(clanTag) && canShowInfo)
        {
            ShowClanInfoData.showClanInfo(clanTag);
            Destroy(dialog);
        }
    }
}
