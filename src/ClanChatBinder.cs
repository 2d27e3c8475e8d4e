/*
 * Runs the clan chat panel. It shows one of two objects depending on whether the user has a clan.
 * Once the table view reports awake, it subscribes to clan messages, wires the send button and
 * input field, and loads a copy of the connection's stored clan messages into the table. Each
 * incoming message re-copies the whole store and reloads rather than appending one row. Sending
 * trims the input, clears it and sends it under "clan_chat", and the listener is removed on
 * destroy.
 */
using UnityEngine;
using UnityEngine.UI;
using Tacticsoft;
using System.Collections;
using System.Collections.Generic;
using System;

[DisallowMultipleComponent]
public class ClanChatBinder : MonoBehaviour, ITableViewDataSource {

    [SerializeField]
    private GameObject haveClanActive;
    [SerializeField]
    private GameObject haveClanDeactive;

    [SerializeField]
    private InputField chatInputField;
    [SerializeField]
    private Button chatButton;
    [SerializeField]
    private TableView tableView;

    /// <summary>
    /// A copy of the connection's stored clan messages; rows index into it, so it is replaced
    /// before every reload.
    /// </summary>
    private List<SFSChatMessage> chatMessages = new List<SFSChatMessage>();

    void Awake() {
        bool hasClan = SmartFoxConnection.getIns().userVariableController.hasClan;
        haveClanActive.SetActive(hasClan);
        haveClanDeactive.SetActive(!hasClan);

        StartCoroutine(awakeWhenTableViewAwaken());
    }

    private IEnumerator awakeWhenTableViewAwaken() {
        // Wiring, data source and reload wait until the table has finished its own startup, so the
        // first reload does not run on an uninitialised table.
        yield return new WaitUntil(() => tableView.isAwake);
        SmartFoxConnection.getIns().sfsClanChatChatHandler.AddListener(handleClanChatMessage);
        chatButton.onClick.AddListener(doSendMessage);
        chatInputField.onEndEdit.AddListener((t) => doSendMessage());

        chatMessages = new List<SFSChatMessage>(SmartFoxConnection.getIns().clanChatMessages.Values);
        tableView.dataSource = this;
        tableView.ReloadData();
    }


    private void doSendMessage()
    {
        string trimmedMessageText = chatInputField.text.Trim();
        // Input that is empty or only whitespace sends nothing, and the field keeps what was
        // typed.
        if (string.IsNullOrEmpty(trimmedMessageText) == false)
        {
            chatInputField.text = string.Empty;
            GlobalChatMessage.Chat.InputMessage inputMessage = GlobalChatMessage.Chat.InputMessage.builder().withMessage(trimmedMessageText).build();
            SmartFoxConnection.getIns().sendRealMessage("clan_chat", inputMessage, false);
        }
    }

    void OnDestroy() {
        SmartFoxConnection.getIns().sfsClanChatChatHandler.RemoveListener(handleClanChatMessage);
    }

    private void handleClanChatMessage(GlobalChatMessage.Chat.OutputMessage outputMessage)
    {
        // The message argument is not read; the list is rebuilt from the connection's store, which
        // is expected to already hold the new message.
        chatMessages = new List<SFSChatMessage>(SmartFoxConnection.getIns().clanChatMessages.Values);
        tableView.ReloadData();
    }

    public TableViewCell GetCellForRowInTableView(TableView tableView, int row)
    {
        ChatMessageItem cell = tableView.GetReusableCell(ChatMessageItem.CELL_IDENTIFER) as ChatMessageItem;
        if (cell == null)
        {
            // When no recycled cell is available, a new one is created from the shared chat item
            // prefab.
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
