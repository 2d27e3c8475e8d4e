/*
 * Shows the clan room's scroll value in a text label, and opens an info popup anchored at the
 * scroll icon when the button is clicked. Listeners are added in Awake, and the room-variable
 * listener is removed in OnDestroy. The label refreshes on every enable and whenever a change set
 * contains "mturn".
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class ClanScrollBehaviour : MonoBehaviour
{
    [SerializeField]
    Text scrollText;

    [SerializeField]
    Button showScrollInfoButton;

    [SerializeField]
    Transform scrollIconTransform;

    void Awake()
    {
        var scon = SmartFoxConnection.getIns();
        scon.sfsClanRoomVariableChangedHandler.AddListener(onClanRoomVariableUpdate);
        showScrollInfoButton.onClick.AddListener(showScrollInfo);
    }

    void OnEnable()
    {
        updateScrollText();
    }

    void OnDestroy()
    {
        var scon = SmartFoxConnection.getIns();
        scon.sfsClanRoomVariableChangedHandler.RemoveListener(onClanRoomVariableUpdate);
    }

    void onClanRoomVariableUpdate(ClanRoomVariableController controller, List<string> changedVars)
    {
        // Only the "mturn" key triggers a refresh, so changes to other keys leave the label
        // unchanged until the next OnEnable.
        if (changedVars.Contains("mturn")) {
            updateScrollText();
        }
    }

    void updateScrollText()
    {
        var scroll = SmartFoxConnection.getIns().clanRoomVariableController.scroll;
        scrollText.text = scroll.ToString();
    }

    void showScrollInfo()
    {
        GameObject prefab = Resources.Load<GameObject>("Prefabs/PopupInfo/ScrollInfoPopup");
        GameObject go = Instantiate<GameObject>(prefab);
        // Passing worldPositionStays false keeps the prefab's local layout when it is placed under
        // the overlay canvas.
        go.transform.SetParent(OverlayCanvasController.getIns().transform, false);
        var scrollInfoPopUp = go.GetComponent<ScrollInfoPopUp>();
        scrollInfoPopUp.setPosition(scrollIconTransform.position);
    }
}
