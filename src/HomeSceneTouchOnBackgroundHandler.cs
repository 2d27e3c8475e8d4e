/*
 * A click that reaches the home scene background clears the current selection through the home
 * scene controller; if no controller instance exists, an error is logged instead.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class HomeSceneTouchOnBackgroundHandler : MonoBehaviour, IPointerClickHandler {

	public HomeSceneTouchOnBackgroundHandler () {
	}

	/// <summary>
	/// Raises the pointer click event.
	/// </summary>
	/// <param name="eventData">Event data.</param>
	public void OnPointerClick (PointerEventData eventData) {
		if (HomeSceneController.instance != null) {
			HomeSceneController.instance.unSelectedGameObject ();
		}
		else {
			Debug.LogErrorFormat ("Cannot have this case. Please ask JohnDoe.");
		}
	}
}
