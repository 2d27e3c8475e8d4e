using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The toast line on the overlay canvas: shows one message at a time and hides it after a few
/// seconds; a new message replaces the current one.
/// </summary>
public class NotifyController : MonoBehaviour {
	public enum NotifyType { info, warning }

	const string PREFAB_PATH = "Prefabs/GUIs/NotifyPanel/NotifyPanel";
	const float SHOW_TIME = 3f;

	static NotifyController ins;

	[SerializeField]
	private Text messageText;

	public static void addMessage(string text, NotifyType type) {
		getIns().show(text, type);
	}

	static NotifyController getIns() {
		if (ins == null) {
			GameObject go = Instantiate(Resources.Load<GameObject>(PREFAB_PATH));
			go.name = "NotifyPanel";
			go.transform.SetParent(OverlayCanvasController.getIns().transform, false);
			ins = go.GetComponent<NotifyController>();
		}
		return ins;
	}

	void show(string text, NotifyType type) {
		messageText.text = text;
		messageText.color = type == NotifyType.warning ? Color.yellow : Color.white;
		transform.SetAsLastSibling();
		gameObject.SetActive(true);
		CancelInvoke("hide");
		Invoke("hide", SHOW_TIME);
	}

	void hide() {
		gameObject.SetActive(false);
	}
}
