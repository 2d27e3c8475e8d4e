using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The floating menu over the selected building: a title, a subtitle and up to four buttons from a
/// BaseMenuAdapter. Each button is named after its button type and follows the anchor on screen.
/// </summary>
public class MenuSelectedBuilding : MonoBehaviour {
	const string BUTTON_PATH = "Prefabs/UI/MenuSelectedBuilding/";

	public static MenuSelectedBuilding instance;
	public Text titleText;
	public Text subTitleText;
	public Transform myTransform;

	private BaseMenuAdapter adapter;
	private Transform anchor;
	private Camera cam;

	void Awake () {
		instance = this;
		if (myTransform == null) {
			myTransform = transform;
		}
		gameObject.SetActive (false);
	}

	public static MenuSelectedBuilding getIns () {
		return instance;
	}

	/// <summary>
	/// A UI anchor (isUI) is followed as is; a building is seen through the mid camera on layer 16,
	/// otherwise through the main camera.
	/// </summary>
	public static void static_show (Transform anchor, BaseMenuAdapter adapter, bool isUI) {
		Camera cam = null;
		if (!isUI) {
			cam = anchor.gameObject.layer == 16 ? MidCamHomeScene.getIns ().myCam : MainCamera.getIns ().myCam;
		}
		instance.show (anchor, cam, adapter);
	}

	public void show (Transform anchor, Camera cam, BaseMenuAdapter adapter) {
		hideFloatingMenu ();
		this.anchor = anchor;
		this.cam = cam;
		this.adapter = adapter;
		titleText.text = adapter.getTitleText ();
		subTitleText.text = adapter.getSubTitleText ();

		// Slots keep their index, so an empty slot leaves null in buttons.
		adapter.buttons = new List<GameObject> ();
		foreach (string buttonType in adapter.getButtonList ()) {
			GameObject go = null;
			if (buttonType != null) {
				go = Instantiate (Resources.Load<GameObject> (BUTTON_PATH + buttonType));
				go.name = buttonType;
				new SetParentJob (go.transform, myTransform).exe ();
				go.transform.Find ("Text").GetComponent<Text> ().text = adapter.getText (buttonType);
				string type = buttonType;
				go.GetComponent<Button> ().onClick.AddListener (() => adapter.onClickedOn (type));
			}
			adapter.buttons.Add (go);
		}
		gameObject.SetActive (true);
		setPos ();
		adapter.onFloatingMenuEvent.Invoke (true);
		adapter.callbackAfterLoaded ();
	}

	public void disable () {
		hideFloatingMenu ();
	}

	/// <summary>
	/// Removes the buttons and tells the adapter the menu closed.
	/// </summary>
	public void hideFloatingMenu () {
		if (adapter != null) {
			BaseMenuAdapter closed = adapter;
			adapter = null;
			foreach (GameObject go in closed.buttons) {
				if (go != null) {
					Destroy (go);
				}
			}
			closed.onFloatingMenuEvent.Invoke (false);
		}
		gameObject.SetActive (false);
	}

	void LateUpdate () {
		setPos ();
	}

	private void setPos () {
		if (anchor == null) {
			return;
		}
		myTransform.position = cam == null ? anchor.position : cam.WorldToScreenPoint (anchor.position);
	}
}
