/*
 * Runs the global chat panel. Once the table view reports awake, it subscribes to global messages,
 * wires the send button and loads a copy of the connection's stored global messages into the
 * table. Sending with the enter key is wired earlier, in Awake, so text can be sent before the
 * table is ready. Each incoming message re-copies the whole store and reloads. Sending trims the
 * input, clears the field and sends it under "global_chat", and the listener is removed on
 * destroy.
 */
using System.Collections;
using System.Collections.Generic;
using Tacticsoft;
using System;
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class GlobalChatBinder : MonoBehaviour, ITableViewDataSource
{ 
    [SerializeField]
    private InputField chatInputField;
    [SerializeField]
    private Button chatButton;
    [SerializeField]
    private TableView tableView;

    [SerializeField]
    private List<SFSChatMessage> chatMessages = new List<SFSChatMessage>();

    void Awake() {
        StartCoroutine(awakeWhenTableViewAwaken());
        chatInputField.onEndEdit.AddListener((t) => sendMessage());
    }

    private IEnumerator awakeWhenTableViewAwaken() {        
        // The data source and first reload wait until the table has finished its own startup.
        yield return new WaitUntil(() => tableView.isAwake);
        SmartFoxConnection.getIns().sfsGlobalChatChatHandler.AddListener(handleGlobalChatMessage);
        chatButton.onClick.AddListener(sendMessage);

        chatMessages = new List<SFSChatMessage>(SmartFoxConnection.getIns().globalChatMessages.Values);
        tableView.dataSource = this;
        tableView.ReloadData();
    }

    private void sendMessage()
    {
        string trimmedMessageText = chatInputField.text.Trim();
        // Input that is empty or only whitespace sends nothing, and the field keeps what was
        // typed.
        if (string.IsNullOrEmpty(trimmedMessageText) == false)
        {
            chatInputField.text = string.Empty;
            GlobalChatMessage.Chat.InputMessage inputMessage = GlobalChatMessage.Chat.InputMessage.builder().withMessage(trimmedMessageText).build();
            SmartFoxConnection.getIns().sendRealMessage("global_chat", inputMessage, false);
        }
    }

    void OnDestroy() {
        SmartFoxConnection.getIns().sfsGlobalChatChatHandler.RemoveListener(handleGlobalChatMessage);
    }

    private void handleGlobalChatMessage(GlobalChatMessage.Chat.OutputMessage outputMessage)
    {
        // The message argument is not read; the full store is copied again, and the data source is
        // set again before reloading.
        chatMessages = new List<SFSChatMessage>(SmartFoxConnection.getIns().globalChatMessages.Values);
        tableView.dataSource = this;
        tableView.ReloadData();
    }

    public TableViewCell GetCellForRowInTableView(TableView tableView, int row)
    {
        ChatMessageItem cell = tableView.GetReusableCell(ChatMessageItem.CELL_IDENTIFER) as ChatMessageItem;
        if (cell == null)
        {
            // When no recycled cell is available, a new one is created from the same chat item
            // prefab that the clan panel uses.
            GameObject prefab = Resources.Load<GameObject>("Prefabs/Dialogs/ChatDialog/ChatItem");
            GameObject go = Instantiate(prefab);
            cell = go.GetComponent<ChatMessageItem>();
        }
        
        cell.sfsChatMessage = chatMessages[row];

        return cell;
    }

    public float GetHeightForRowInTableView(TableView tableView, int row)
    {
        // Every row is 70 high, whatever its content.
        return 70f;
    }

    public void getMoreData()
    {
    }

    public int GetNumberOfRowsForTableView(TableView tableView)
    {
        return chatMessages.Count;
    }
}
