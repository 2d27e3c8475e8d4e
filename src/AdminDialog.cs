/*
 * Shows a text message dialog: each call loads the prefab from Resources, instantiates it under
 * the overlay canvas keeping its local layout, sets the text and returns the new component.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdminDialog : MonoBehaviour
{
	public Text text;

	public static AdminDialog show(string str)
	{
		string path = "Prefabs/Dialogs/AdminDialog/AdminDialog";
		GameObject original = Resources.Load<GameObject>(path);
		GameObject gameObject = Instantiate(original);
		gameObject.transform.SetParent(OverlayCanvasController.getIns().transform, false);
		AdminDialog component = gameObject.GetComponent<AdminDialog>();
		component.text.text = str;
		return component;
	}
}
