/*
 * Shows the local player's nickname and refreshes it when the local user's nickname changes.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities;
using Sfs2X.Util;

public class NicknameController : RisingMonoBehaviour {
	public Text nicknameText;
	
	void Start() {
        if (this.nicknameText == null) {
            Debug.Log("NicknameController - this.nicknameText == null");
        }
        if (this.isConnected) {
            this.addUserVariablesUpdateHandler();
            // With no nickname yet and the tutorial at step 0, the name dialog opens and the label
            // stays unfilled until the nickname changes.
            if (string.IsNullOrEmpty(UserController.getUserNickname(SmartFoxConnection.getMe())) &&
            PreferenceManager.getTutorialStep() == 0) {
                ChangeNameDialog.show();
            } else {
                this.updateUI();
            }
        }
	}
	
	void updateUI() {
		string nickName = UserController.getUserNickname(this.sfs.MySelf);
		this.nicknameText.text = nickName;
	}
	
	protected override void handleNickNameChanged(User user, string str) {
        if (user.IsItMe) {
            updateUI();
        }
	}
}
