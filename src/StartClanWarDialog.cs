/*
 * Drives the dialog for starting a clan war. Start fills four text fields from language adapters
 * and registers with ClanWarController, whose two callbacks close the dialog, and OnDestroy
 * removes both registrations. Clicks are dispatched by the clicked GameObject's name.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;
using Sfs2X.Requests;
using Sfs2X.Logging;

public class StartClanWarDialog : BaseDialog,IStartClanWarHandler,IDefCampIdChangedHandler {
	[Header("Text")]
	public Text titleText;
	public Text noteTitleText;
	public Text noteInfoMemberText;
	public Text buttonText;
	public GameObject go_StartButton;

	// Use this for initialization
	void Start () {
		noteInfoMemberText.text = new InfoEnoughMemberWarLanguage ().getText ();
		noteTitleText.text = new NoteStartClanWarLanguage ().getText ();
		buttonText.text = new StartLanguage ().getText();
		titleText.text = new TitleStartClanWar().getText();
		// Both registrations are undone in OnDestroy, so the controller holds no handler for a
		// destroyed dialog.
		ClanWarController.instance.addStartClanWarHandler (this);
		ClanWarController.instance.addDefCampIdChangedHandler (this);
	}

	protected override void OnDestroy(){
		ClanWarController.instance.removeStartClanWarHandler (this);
		ClanWarController.instance.removeDefCampIdChangedHandler (this);
	}

	public void clickOn (GameObject go){
		if ("HomeButton".Equals(go.name)){
			SoundEffectController.spawn0(SoundType.Button2,false);
			// Destruction waits 1.1 s because back runs showHomeScene on this object after 1 s, so
			// the object must still exist then.
			Destroy(this.gameObject,1.1f);
			back ();
		}
		if ("StartButton".Equals(go.name)){
			SoundEffectController.spawn0(SoundType.Button,false);
			// The button is hidden only when the request was sent. On false it stays visible so
			// the player can try again.
			bool isSend = CampaignSceneController.instance.clientStartClanWar ();
			if (isSend) {
				go_StartButton.SetActive (false);
			}
		}
	}

	public void back (){
		CloudCoverController.show0(CloudCoverController.Anims.cover,null);
		Invoke("showHomeScene",1f);
	}

	private void showHomeScene(){
		ScreenManager.ShowHomeScene();
	}

	public void OnStartClanWar ()
	{
		// The dialog closes only once troopsUsedInPattern is non-empty.
		if (ClanWarController.instance.troopsUsedInPattern.Count > 0) {
			closeDialog (this.gameObject);
		}
	}

	public void OnDefCampIdChanged ()
	{
		// A positive clanwar_id closes the dialog; zero or below keeps it open.
		if (ClanWarController.instance.clanwar_id > 0) {
			closeDialog (this.gameObject);
		}
	}
}
