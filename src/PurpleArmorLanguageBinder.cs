/*
 * Sets the required Text to the localized purple-armor label each time the object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
[DisallowMultipleComponent]
public class PurpleArmorLanguageBinder : MonoBehaviour {
  private void OnEnable() {
    GetComponent<Text>().text = new PurpleArmorLanguage().getText();
  }
}
