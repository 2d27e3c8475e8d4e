/*
 * Tabbed dialog: onClick hides the list and find panels and then shows the given object, and each
 * enable plays the punch scale popup.
 */
using UnityEngine;

public class UserAskForHelpDialog : MonoBehaviour
{
	public const string PREFAB = "Prefabs/Dialogs/AskForHelp/UserAskForHelpDialog/UserAskForHelpDialog";

	public GameObject listHelpPanel;

	public GameObject findQuestionPanel;

	public void onClick(GameObject go)
	{
		hideAll();
		go.SetActive(value: true);
	}

	private void hideAll()
	{
		listHelpPanel.SetActive(value: false);
		findQuestionPanel.SetActive(value: false);
	}

	private void OnEnable()
	{
		GameUtils.punchScalePopup(base.gameObject);
	}
}
