using UnityEngine;
using Sfs2X.Entities;
using UnityEngine.UI;

/// <summary>
/// Food tooltip; releases its controller's showInfo gate when destroyed.
/// </summary>
public class FoodInfoPopUp : MonoBehaviour
{
	public Text text;
	public GameObject content;

	[HideInInspector]
	public FoodController controller;

	public void setPosition(Vector3 v, FoodController controller)
	{
		this.controller = controller;
		content.transform.position = v;
		setText();
	}

	private void setText()
	{
		User me = SmartFoxConnection.getMe();
		// Title in a coloured size-20 header, current food and quota on the next line.
		text.text = string.Format ("<size=20><color=\"#0D6687FF\">{0}</color></size>\n{1}/{2}", new FoodLanguage().getText(),
			GameUtils.formatNumber(UserController.getUserFood(me)), GameUtils.formatNumber(UserController.getUserFoodQuota(me)));
	}

	void OnDestroy()
	{
		if (controller != null)
		{
			controller.showInfo = true;
		}
	}
}
