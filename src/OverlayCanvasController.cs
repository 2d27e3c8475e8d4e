using UnityEngine;

/// <summary>
/// The screen-space canvas above the scene; dialogs, toasts and popups are parented to its transform.
/// A scene without one gets one on first use, so dialogs always have a parent.
/// </summary>
public class OverlayCanvasController : MonoBehaviour {
	static OverlayCanvasController ins;

	void Awake() {
		ins = this;
	}

	public static OverlayCanvasController getIns() {
		if (ins == null) {
			ins = FindObjectOfType<OverlayCanvasController>();
		}
		if (ins == null) {
			GameObject go = new GameObject("OverlayCanvas", typeof(RectTransform));
			go.AddComponent<Canvas>();
			ins = go.AddComponent<OverlayCanvasController>();
		}
		return ins;
	}
}
