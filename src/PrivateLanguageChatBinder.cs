/*
 * Sets the attached Text to PrivateLanguageChat's localized text each time the object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
[DisallowMultipleComponent]
public class PrivateLanguageChatBinder : MonoBehaviour {

	void OnEnable () {
        GetComponent<Text>().text = new PrivateLanguageChat().getText();
    }

}
