/*
 * Writes the localized equipment label into the sibling Text each time the object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
[DisallowMultipleComponent]
public class HeroEquipmentsLanguageBinder : MonoBehaviour
{
    void OnEnable()
    {
        GetComponent<Text>().text = new HeroEquipmentsLanguage().getText();
    }
}
