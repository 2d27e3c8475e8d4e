using System.Linq;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// New global chat message binder.
/// </summary>
[RequireComponent(typeof(Text))]
[DisallowMultipleComponent]
public class NewGlobalMessageChatBinder : MonoBehaviour
{
	/// <summary>
	/// Gets the last message.
	/// </summary>
	/// <value>The last message.</value>
	SFSChatMessage lastMessage {
		// The dictionary runs oldest first, so its last value is the newest. Null when the
		// dictionary is empty, which makes setLastMessage show the placeholder text.
		get {
			return SmartFoxConnection.getIns().globalChatMessages.Values.LastOrDefault();
		}
	}

	void Start ()
	{
		// Add SFS2X listeners
		if (SmartFoxConnection.isConnected) {
			// Listeners are added only if connected at Start; a connection made later never
			// subscribes this binder.
			SmartFoxConnection.getIns ().sfsGlobalChatChatHandler.AddListener (handleGlobalChatMessage);
			SmartFoxConnection.getIns ().sfsGlobalChatGetHandler.AddListener (handleGetGlobalChatMessage);
		}
	}

	void OnDestroy ()
	{
		// Remove SFS2X listeners
		if (SmartFoxConnection.isConnected) {
			// Removal is skipped when disconnected, so handlers added in Start stay registered on
			// the handlers if the connection dropped first.
			SmartFoxConnection.getIns ().sfsGlobalChatChatHandler.RemoveListener (handleGlobalChatMessage);
			SmartFoxConnection.getIns ().sfsGlobalChatGetHandler.RemoveListener (handleGetGlobalChatMessage);
		}
	}

	void OnEnable ()
	{
		// Refreshes the text each time the object is enabled, covering messages that arrived while
		// it was inactive.
		if (SmartFoxConnection.isConnected) {
			setLastMessage ();
		}
	}

	private void handleGlobalChatMessage (GlobalChatMessage.Chat.OutputMessage outputMessage)
	{
		setLastMessage ();
	}

	private void handleGetGlobalChatMessage (GlobalChatMessage.Get.OutputMessage outputMessage)
	{
		setLastMessage ();
	}

	private void setLastMessage ()
	{
		if (lastMessage != null) {
			GetComponent<Text> ().text = lastMessage.message;
		} else {
			// Shown when no global message has been received yet.
			GetComponent<Text> ().text = "Start chat with other here!";
		}
	}
}
