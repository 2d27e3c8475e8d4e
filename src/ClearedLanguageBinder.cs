/*
 * On every enable, writes the text returned by a new ClearedLanguage into the required Text
 * component.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
[DisallowMultipleComponent]
public class ClearedLanguageBinder : MonoBehaviour {

    void OnEnable() {
        GetComponent<Text>().text = new ClearedLanguage().getText();
    }
}
