/*
 * Sets the sibling Text to the localized hero stats label whenever the object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
[DisallowMultipleComponent]
public class HeroStatsLanguageBinder : MonoBehaviour
{
    void OnEnable()
    {
        GetComponent<Text>().text = new HeroStatsLanguage().getText();
    }
}
