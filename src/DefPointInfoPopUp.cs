/*
 * Positions its content at the icon and shows a size-20 coloured DefPointLanguage title above the
 * InfoDefPointPopupLanguage description. OnDestroy re-enables the opening controller's showInfo.
 */
using UnityEngine;
using UnityEngine.UI;

public class DefPointInfoPopUp : MonoBehaviour
{
	public Text text;
	public GameObject content;

	[HideInInspector]
	public DefPointController controller;

	public void setPosition(Vector3 v, DefPointController controller)
	{
		this.controller = controller;
		content.transform.position = v;
		setText();
	}

	private void setText()
	{
		text.text = string.Format ("<size=20><color=\"#0D6687FF\">{0}</color></size>\n{1}", new DefPointLanguage().getText(),
			new InfoDefPointPopupLanguage().getText());
	}

	void OnDestroy()
	{
		if (controller != null)
		{
			controller.showInfo = true;
		}
	}
}
