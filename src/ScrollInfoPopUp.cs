using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Clan scroll tooltip, placed at the scroll icon.
/// </summary>
public class ScrollInfoPopUp : MonoBehaviour
{
	public Text text;
	public GameObject content;

	public void setPosition(Vector3 v)
	{
		content.transform.position = v;
		text.text = string.Format ("<size=20><color=\"#0D6687FF\">{0}</color></size>\n{1}", new ScrollLanguage().getText(),
			new ScrollInfoLanguage().getText());
	}
}
