/*
 * Shows the Facebook event reward and pays it out on claim. Start writes the controller's diamond
 * reward into the note text. claim sends the reward request, launches flying diamonds from the
 * claim text toward the diamond icon, asks for a game rating, and closes the dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class ClaimFbEventDialog : RisingMonoBehaviour {
	public Text titleText;
	public Text noteText;
	public Text claimText;

	private void Start() {
		this.noteText.text = string.Format("Thank for contact us!\nYour Reward for that is {0} diamonds", FacebookEventController.instance.diamondReward);
		this.claimText.text = new ClaimLanguage().getText();
	}

	public void claim() {
		FacebookEventMessages.ReceiveFacebookEventRewardMessage message = new FacebookEventMessages.ReceiveFacebookEventRewardMessage();
		message.exe();
		// Thirty diamonds are spawned purely as an animation and are not tied to the reward
		// amount. Each one starts at the claim text's position and flies to the shared diamond
		// icon.
		for(int i = 0; i < 30; i++) {
			FlyableDiamond diamond = FlyableDiamond.newInstance();
			diamond.lastSiblingTransform = DiamondController.getIns().diamondPanel;
			diamond.setData(OverlayCanvasController.getIns().transform, this.claimText.transform.position, this.claimText.transform, DiamondController.getIns().icon, true, 6.3f);
			diamond.fly();
		}
		GameUtils.ratingGame();
		// The dialog removes itself right after sending the request, so it never reads the
		// server's reply.
		Destroy(gameObject);
	}

	public static ClaimFbEventDialog show(Transform parent) {
		string path = "Prefabs/Dialogs/FbEvent/ClaimDiamond";
		GameObject instance = Resources.Load<GameObject>(path);
		GameObject instantiate = Instantiate<GameObject>(instance);
		new SetParentJob(instantiate.transform, parent, false, false).exe();
		ClaimFbEventDialog script = instantiate.GetComponent<ClaimFbEventDialog>();
		return script;
	}
}
