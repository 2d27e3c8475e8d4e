/*
 * Builds a single nickname-change dialog from a prefab on first use and places it on the overlay
 * canvas when shown. On submit, the nickname is checked for a minimum length and against a small
 * blocklist, then the trimmed name is sent to the global service and the button is disabled. When
 * the server reports that the local user's nickname changed, a welcome notification appears and
 * the dialog destroys itself half a second later. Start registers a user-variable update handler
 * only while connected, and sets the localized labels.
 */
using System;
using System.Collections;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;
using UnityEngine;
using UnityEngine.UI;

public class ChangeNameDialog : RisingMonoBehaviour {
    public Text text_Done;

    public Text text_title;

    public Text nickNameChange;

    public new RectTransform myTransform;

    /// <summary>
    /// Cached instance; once close destroys the object, Unity's null comparison reports it as null,
    /// so getIns rebuilds it from the prefab.
    /// </summary>
    private static ChangeNameDialog ins;
    /// <summary>
    /// Names rejected by isWrongName, compared case-insensitively against the trimmed input.
    /// </summary>
    private string[] nameWrongs = {
        "Warrior","Fuck"
    };

    public Transform button;

    public static ChangeNameDialog getIns() {
        if (ins == null) {
            GameObject prefab = Resources.Load<GameObject>("Prefabs/Dialogs/ChangeNameDialog/ChangeNameDialog");

            if (prefab == null) {
                Debug.LogErrorFormat("Cannot load prefab for shop dialog.");
            }

            GameObject go = Instantiate(prefab);
            go.name = "ChangeNameDialog";

            ins = go.GetComponent<ChangeNameDialog>();
            // The cast transform is kept so _show can set scale and offsets directly.
            ins.myTransform = (RectTransform)ins.transform;
        }

        return ins;
    }

    // Use this for initialization
    void Start() {
        if (isConnected) {
            addUserVariablesUpdateHandler();
        }

        text_Done.text = new DoneLanguage().getText();
        text_title.text = new TitleChangeNameLanguage().getText();
    }


    public void changeName() {
        // The raw text is validated, trimming happens inside the checks, and only the trimmed
        // value is sent; disabling the button stops repeat submissions while the change is
        // pending.
        if (checkNameIsValid(nickNameChange.text)) {
            GlobalService.changeNickname(nickNameChange.text.Trim());
            button.GetComponent<Button>().interactable = false;
        }
    }

    /// <summary>
    /// The length check runs first, so "  ab " trims to "ab" (length 2) and reports too short
    /// before the blocklist is consulted.
    /// </summary>
    bool checkNameIsValid(string name) {
        if (name.Trim().Length < 3) {
            new TooShortNameNotifycationAdapter().show();
            return false;
        }

        if (isWrongName(name.Trim())) {
            new CanNotUseThisNameNotifycationAdapter().show();
            return false;
        }

        return true;
    }

    bool isWrongName(string name) {
        foreach (string a in nameWrongs) {
            if (a.Equals(name, StringComparison.OrdinalIgnoreCase)) {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Ignores nickname changes of other users; only the local user's change closes the dialog.
    /// </summary>
    protected override void handleNickNameChanged(Sfs2X.Entities.User user, string str) {
        if (user.IsItMe) {
            StartCoroutine(close());
        }
    }

    private void _show() {
        OverlayCanvasController overlayCanvas = OverlayCanvasController.getIns();

        if (overlayCanvas != null) {
            // Scale is reset to one and zero offsets make the dialog's edges match its anchors
            // inside the overlay canvas.
            myTransform.SetParent(overlayCanvas.transform);
            myTransform.localScale = Vector3.one;
            myTransform.offsetMax = Vector2.zero;
            myTransform.offsetMin = Vector2.zero;
            gameObject.SetActive(true);
        } else {
            Debug.LogErrorFormat("Cannot found parent for shop dialog.");
        }
    }

    public static void show() {
        getIns()._show();
    }

    /// <summary>
    /// The new nickname is read from the current user, and the half-second wait lets the welcome
    /// notice show before the dialog is torn down.
    /// </summary>
    IEnumerator close() {
        new WelcomeNotifycationAdapter(UserController.getUserNickname(SmartFoxConnection.getMe())).show();
        yield return new WaitForSeconds(0.5f);
        gameObject.SetActive(false);
        Destroy(this.gameObject);
    }
}
