/*
 * Puts the localized hero power label into the sibling Text on every enable.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
[DisallowMultipleComponent]
public class HeroPowerLanguageBinder : MonoBehaviour
{
    void OnEnable()
    {
        GetComponent<Text>().text = new HeroPowerLanguage().getText();
    }
}
