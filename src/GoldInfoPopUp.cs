using UnityEngine;
using Sfs2X.Entities;
using UnityEngine.UI;

/// <summary>
/// Gold tooltip; releases its controller's showInfo gate when destroyed.
/// </summary>
public class GoldInfoPopUp : MonoBehaviour
{
	public Text text;
	public GameObject content;

	[HideInInspector]
	public GoldController controller;

	public void setPosition(Vector3 v, GoldController controller)
	{
		this.controller = controller;
		content.transform.position = v;
		setText();
	}

	private void setText()
	{
		User me = SmartFoxConnection.getMe();
		// Title in a coloured size-20 header, current gold and quota on the next line.
		text.text = string.Format ("<size=20><color=\"#0D6687FF\">{0}</color></size>\n{1}/{2}", new GoldLanguage().getText(),
			GameUtils.formatNumber(UserController.getUserGold(me)), GameUtils.formatNumber(UserController.getUserGoldQuota(me)));
	}

	void OnDestroy()
	{
		if (controller != null)
		{
			controller.showInfo = true;
		}
	}
}
