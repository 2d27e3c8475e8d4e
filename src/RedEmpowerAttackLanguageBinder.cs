/*
 * Sets the required Text to the localized red empower-attack label each time the object is
 * enabled.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
[DisallowMultipleComponent]
public class RedEmpowerAttackLanguageBinder : MonoBehaviour {
  private void OnEnable() {
    GetComponent<Text>().text = new RedEmpowerAttackLanguage().getText();
  }
}
