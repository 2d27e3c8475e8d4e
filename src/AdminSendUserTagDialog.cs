/*
 * Lets an admin type player tags and send them to the server as a check-accept Facebook event
 * request. show builds the dialog from its prefab and fills the label with the stored third-party
 * id; the send button then calls sendTag, which packs the tags into an SFS array and sends it with
 * this dialog registered as the callback.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class AdminSendUserTagDialog : MonoBehaviour, ICallbackPerform {
	public InputField input;
	public Text successListText;

	public static AdminSendUserTagDialog show(Transform parent) {
		string path = "Prefabs/Dialogs/FbEvent/AdminSendPlayerTag";
		GameObject instance = Resources.Load<GameObject>(path);
		GameObject instantiate = Instantiate<GameObject>(instance);
		new SetParentJob(instantiate.transform, parent, false, false).exe();
		AdminSendUserTagDialog script = instantiate.GetComponent<AdminSendUserTagDialog>();
		script.successListText.text = PreferenceManager.getThirdPartyId();
		return script;
	}

	public void sendTag() {
		// Splitting on single spaces with empty entries dropped turns "  AB  CD " into
		// ["AB","CD"], so blank or all-space input sends nothing.
		String[] tags = this.input.text.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
		if(tags.Length > 0) {
			Sfs2X.Entities.Data.ISFSArray sfsArray = this.ToSFSArray(tags);
			FacebookEventMessages.AcceptFacebookEventMessage message = new FacebookEventMessages.AcceptFacebookEventMessage(sfsArray);
			message.addCallback(this).exe();
		}
	}

	public void perform(object o) {
		if(o is FacebookEventMessages.AcceptFacebookEventMessage) {
		}
	}

	private Sfs2X.Entities.Data.ISFSArray ToSFSArray(string[] arr) {
		Sfs2X.Entities.Data.ISFSArray array = Sfs2X.Entities.Data.SFSArray.NewInstance();
		// Tags keep their typed order in the array.
		for(int i = 0; i < arr.Length; i++) {
			array.AddUtfString(arr[i]);
		}
		return array;
	}
}
