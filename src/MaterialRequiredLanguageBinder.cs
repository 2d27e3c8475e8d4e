/*
 * Writes the localized required-materials label into this object's Text on every enable.
 */
using UnityEngine;
using UnityEngine.UI;

public class MaterialRequiredLanguageBinder : MonoBehaviour
{
    private void OnEnable()
    {
        GetComponent<Text>().text = new MaterialRequiredLanguage().getText();
    }
}
