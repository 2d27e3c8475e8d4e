/*
 * Sends the input field's current text to the server under key "m" as the "hack_game" command when
 * the submit handler runs.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;

public class GameHackDialog : MonoBehaviour {

    [SerializeField]
    private InputField messageInputField;

    public void onSubmitButtonClicked(){
        string message = messageInputField.text;
        var sfso = SFSObject.NewInstance();
        sfso.PutUtfString("m", message);
        SmartFoxConnection.send("hack_game", sfso);
    }
}
