/*
 * Parses the user level typed into an input field as an integer and passes it to
 * GlobalService.mergeOldiOS.
 */
using UnityEngine;
using UnityEngine.UI;

public class UserOldMergeDialog : MonoBehaviour {

	[SerializeField]
	private InputField textuserlv;

	public void ClickedSendUserLvMergeiOS(){
		// int.Parse throws a FormatException on empty or non-numeric text.
		int userlv = int.Parse (textuserlv.text);
		GlobalService.mergeOldiOS (userlv);
	}

}
