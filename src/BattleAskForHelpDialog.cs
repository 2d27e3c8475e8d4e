/*
 * Confirm dialog for asking for help in battle. init receives the controller that opened it, and
 * submitAskForHelp hands off to that controller's submit and then destroys the dialog.
 */
using UnityEngine;

public class BattleAskForHelpDialog : MonoBehaviour
{
	public const string PREFAB = "Prefabs/Dialogs/AskForHelp/BattleAskForHelpDialog/BattleAskForHelpDialog";

	private SubmitAskForHelpController submitAskForHelpController;

	public void init(SubmitAskForHelpController submitAskForHelpController)
	{
		this.submitAskForHelpController = submitAskForHelpController;
	}

	public void submitAskForHelp()
	{
		submitAskForHelpController.submit();
		Object.Destroy(base.gameObject);
	}
}
