/*
 * Sets the required Text to the localized instant label whenever the object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
[RequireComponent(typeof(Text))]
public class TextInstantBinder : MonoBehaviour {
  private void OnEnable() {
    GetComponent<Text>().text = new TextInstant().getText();
  }
}
