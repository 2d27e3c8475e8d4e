using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
[DisallowMultipleComponent]
public class StageCompletedLanguageBinder : MonoBehaviour {

    /// <summary>
    /// The label is set on each enable, so the current language is picked up whenever the object is
    /// shown.
    /// </summary>
    void OnEnable() {
        GetComponent<Text>().text = new StageCompletedLanguage().getText();
    }
}
