/*
 * Dialog component with empty Start and Update methods.
 */
using UnityEngine;
using UnityEngine.UI;

public class DailyBonusDialog : MonoBehaviour {
	private void Start() {
	}
	private void Update() {
	}
}
