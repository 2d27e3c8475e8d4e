/*
 * Shows the local player's diamond count in a Text label and keeps it current. Start registers the
 * user-variable update handler and fills the label only when connected; after that,
 * handleDiamondChanged refreshes it for changes to the local user, and getIns returns the instance
 * enabled last.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities;
using Sfs2X.Util;

public class DiamondController : RisingMonoBehaviour {
    private static DiamondController instance;
    public Text text;
    [Header("Eff show gained Diamond")]
    public GameObject prefab_Diamond;

    public Transform icon;
    [HideInInspector]
    public Vector3 startOrigin;

    [Header("Diamond panel to appear when show Dialog to get diamond")]
    public Transform diamondPanel;

	void Start () {
        if (text == null) {
            Debug.Log("DiamondController - diamondText == null");
        }
        if (this.isConnected) {
            addUserVariablesUpdateHandler();
            updateUI();
        }
    }

    void OnEnable() {
        instance = this;
    }

    void OnDisable() {
        // Moves the parent to the start of its sibling list, so in a UI canvas it is drawn beneath
        // its siblings; the object must have a parent here.
        transform.parent.SetAsFirstSibling();
        if (this.isConnected) {
            updateUI();
        }
    }

    public static DiamondController getIns() {
        return instance;
	}

    void updateUI() {
        int diamond = UserController.getUserDiamond(SmartFoxConnection.getMe());
        this.text.text = GameUtils.formatNumber(diamond);
    }

    protected override void handleDiamondChanged(User user, int value) {
        // Diamond changes reported for other users leave the label alone.
        if (user.IsItMe) {
            updateUI();
        }
    }
}
