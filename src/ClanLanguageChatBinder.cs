/*
 * Sets the attached Text to ClanLanguageChat's localized text each time the object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
[DisallowMultipleComponent]
public class ClanLanguageChatBinder : MonoBehaviour {

	void OnEnable () {
        GetComponent<Text>().text = new ClanLanguageChat().getText();
    }

}
