/*
 * Asks the player to send their player tag to a Facebook admin and opens Facebook for them to do
 * it. The never button tells the event controller to ignore the event. The send button runs a
 * coroutine that tries the messaging app link first and falls back to the web page. A pause flag
 * shows which of the two happened.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class FbEventDialog : BaseDialog {
	[Header("Text")]
	public Text titleText;
	public Text neverText;
	public Text laterText;
	public Text sendTagText;
	public Text noteText;
	public Text contentText;

	[Header("Game Object")]
	public GameObject panelButton;

	private bool leftApp = false;
	private void Start() {
		this.contentText.text = string.Format("Please send this screenshot or your player tag\n to Facebook admin.\n\nYour player tag: {0}", SmartFoxConnection.playerTag);
	}

	public static FbEventDialog show(Transform parent) {
		string path = "Prefabs/Dialogs/FbEvent/FBEventDialog";
		GameObject instance = Resources.Load<GameObject>(path);
		GameObject instantiate = Instantiate<GameObject>(instance);
		new SetParentJob(instantiate.transform, parent, false, false).exe();
		FbEventDialog script = instantiate.GetComponent<FbEventDialog>();
		return script;
	}

	public void OnNeverShowAgain() {
		FacebookEventController.instance.ignoreFbEvent();
		Destroy(gameObject);
	}

	public void OnSendTag() {
		this.StartCoroutine(OpenFacebookMessanger("fb://messaging/100000000000000"));
	}

	/// <summary>
	/// Opens the app link, then waits one second. If the app was not paused in that time, no
	/// external app took over, so the web page is opened instead. Otherwise the flag is reset. The
	/// dialog is destroyed in both cases.
	/// </summary>
	private IEnumerator OpenFacebookMessanger(string linkPage) {
		Application.OpenURL(linkPage);
		yield return new WaitForSeconds(1.0f);
		if(!this.leftApp) {
			Application.OpenURL("https://www.facebook.com/100000000000000");
		} else {
			this.leftApp = false;
		}
		Destroy(this.gameObject);
	}

	private void OnApplicationPause() {
		// Set when the application is paused, which the coroutine reads as the app link having
		// switched to another app.
		this.leftApp = true;
	}
}
