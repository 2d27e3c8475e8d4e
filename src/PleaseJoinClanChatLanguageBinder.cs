/*
 * Sets the attached Text to PleaseJoinClanChatLanguage's localized text each time the object is
 * enabled.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
[DisallowMultipleComponent]
public class PleaseJoinClanChatLanguageBinder : MonoBehaviour {

	void OnEnable () {
        GetComponent<Text>().text = new PleaseJoinClanChatLanguage().getText();
    }

}
