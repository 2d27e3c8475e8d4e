/*
 * Fills the sibling Text with the achievement title text each time this object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
[RequireComponent(typeof(Text))]
public class TitleAchievementLanguageBinder : MonoBehaviour {

    private void OnEnable() {

        this.GetComponent<Text>().text = new TitleAchievementLanguage().getText();
    }
}
