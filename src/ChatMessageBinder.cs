/*
 * Assigning a chat message writes its nickname, text and age into whichever of the three Text
 * fields are set, skipping any left unassigned; the age is computed once at assignment and is not
 * refreshed afterwards.
 */
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class ChatMessageBinder : MonoBehaviour {

    [SerializeField]
    private Text nickNameText;
    [SerializeField]
    private Text contentChatText;
    [SerializeField]
    private Text timeChatText;


    public SFSChatMessage sfsChatMessage { set {
            if (nickNameText != null) {
                nickNameText.text = value.nickname;
            }
            if (contentChatText != null) {
                contentChatText.text = value.message;
            }
            if (timeChatText != null) {
                long currentTime = GameUtils.getCurrentTimeJava();
                // The span is the current time minus the message's time, so a future-dated message
                // gives a negative span and also reads "just now".
                long spanTime = currentTime - value.time;
                // A span at or below 1000 reads "just now"; a span of 5000 is passed to the
                // formatter and suffixed with " ago".
                if (spanTime <= 1000L) {
                    timeChatText.text = "just now";
                } else {
                    timeChatText.text = GameUtils.formatDateTimeWithMilis(spanTime, false) + " ago";
                }
            }
        } }
}
