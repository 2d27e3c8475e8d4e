/*
 * On every enable, writes the text from a new FightLanguage into the required Text component.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
[DisallowMultipleComponent]
public class FightLanguageBinder : MonoBehaviour {

    void OnEnable() {
        GetComponent<Text>().text = new FightLanguage().getText();
    }
}
