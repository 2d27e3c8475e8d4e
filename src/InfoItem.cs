using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Small text tooltip for shop items, loaded from Resources under the overlay canvas.
/// </summary>
public class InfoItem : MonoBehaviour
{
	public Text text;
	public Transform content;

	public static InfoItem show()
	{
		GameObject go = Instantiate(Resources.Load<GameObject>("Prefabs/PopupInfo/InfoItem"));
		go.transform.SetParent(OverlayCanvasController.getIns().transform, false);
		return go.GetComponent<InfoItem>();
	}

	public void setPosition(Vector3 v)
	{
		content.position = v;
	}

	public void setText(string str)
	{
		text.text = str;
	}
}
