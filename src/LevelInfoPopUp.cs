/*
 * Shows the local player's level tooltip at a given point, with text built from the user level
 * object's xp and nextXP values; destroying it sets the controller's showInfo back to true.
 */
using UnityEngine;
using Sfs2X.Entities.Data;
using UnityEngine.UI;

/// <summary>
/// Player level tooltip; releases its controller's showInfo gate when destroyed.
/// </summary>
public class LevelInfoPopUp : MonoBehaviour
{
	public Text text;
	public GameObject content;

	[HideInInspector]
	public LevelController controller;

	public void setPosition(Vector3 v, LevelController controller)
	{
		this.controller = controller;
		content.transform.position = v;
		setText();
	}

	private void setText()
	{
		ISFSObject level = UserController.getUserLevel(SmartFoxConnection.getMe());
		text.text = string.Format ("<size=20><color=\"#0D6687FF\">{0}</color></size>\n{1}", new UserLevelLanguage().getText(),
			new LevelInfoLanguage(level.GetInt("xp"), level.GetInt("nextXP")).getText());
	}

	void OnDestroy()
	{
		// Null if setPosition never ran, so there is nothing to release.
		if (controller != null)
		{
			controller.showInfo = true;
		}
	}
}
