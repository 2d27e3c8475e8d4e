/*
 * A reusable table-view cell for one chat line: it reports a fixed reuse identifier so the table
 * can recycle it, and hands any message it receives to its binder.
 */
using UnityEngine;
using Tacticsoft;
using UnityEngine.UI;
using UnityEngine.Events;

[DisallowMultipleComponent]
public class ChatMessageItem : TableViewCell {
    
    [SerializeField]
    private ChatMessageBinder chatMessageBinder;

	/// <summary>
	/// This must equal the identifier data sources pass to GetReusableCell, or recycled cells are
	/// never found.
	/// </summary>
	public const string CELL_IDENTIFER = "ChatMessageItem";
	public override string reuseIdentifier { get {
            return CELL_IDENTIFER;
        }
     }

    public readonly OnClick onClick = new OnClick();

    public SFSChatMessage sfsChatMessage { set { chatMessageBinder.sfsChatMessage = value;} }

    public class OnClick : UnityEvent { }

}
