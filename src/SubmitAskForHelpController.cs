/*
 * Drives asking for help from a battle. openBattleAskForHelpDialog loads the confirm dialog and
 * hands it this controller. submit then sends the player tag, battle version 0 and the current
 * battle's help data as a SubmitAskForHelpJob. Only one submit runs per controller until clearData
 * releases the job reference.
 */
using UnityEngine;

public class SubmitAskForHelpController : MonoBehaviour, ICallbackPerform
{
	private string playerTag => SmartFoxConnection.playerTag;

	private int battleVersion => 0;

	/// <summary>
	/// Read when the job is built, so it reflects the battle state at submit time.
	/// </summary>
	private string battleData => BattleTurnController.getIns().battleDataAdapter.getAskForHelpBattleData();

	private AskForHelpJobs.SubmitAskForHelpJob SubmitAskForHelpJob { get; set; }

	private LoadPrefabAsyncJob LoadPrefabAsyncJob { get; set; }

	private void getBattleData()
	{
	}

	public void openBattleAskForHelpDialog()
	{
		LoadPrefabAsyncJob = new LoadPrefabAsyncJob("Prefabs/Dialogs/AskForHelp/BattleAskForHelpDialog/BattleAskForHelpDialog");
		LoadPrefabAsyncJob.addCallback(this).exe();
	}

	public void submit()
	{
		if (SubmitAskForHelpJob == null)
		{
			getBattleData();
			SubmitAskForHelpJob = new AskForHelpJobs.SubmitAskForHelpJob(playerTag, battleVersion, battleData);
			SubmitAskForHelpJob.addCallback(this).exe();
		}
	}

	public void perform(object o)
	{
		// The submit job is matched by identity, and prefab loads are matched by type.
		if (o == SubmitAskForHelpJob)
		{
			OnSubmitAskForHelpJobCompleted((AskForHelpJobs.SubmitAskForHelpJob)o);
		}
		else if (o is LoadPrefabAsyncJob)
		{
			OnLoadPrefabAsyncJobCompleted((LoadPrefabAsyncJob)o);
		}
	}

	private void OnSubmitAskForHelpJobCompleted(AskForHelpJobs.SubmitAskForHelpJob o)
	{
	}

	private void OnLoadPrefabAsyncJobCompleted(LoadPrefabAsyncJob o)
	{
		GameObject gameObject = Object.Instantiate(o.prefab);
		BattleAskForHelpDialog component = gameObject.GetComponent<BattleAskForHelpDialog>();
		component.init(this);
		gameObject.transform.SetParent(OverlayCanvasController.getIns().transform, false);
	}

	public void clearData()
	{
		SubmitAskForHelpJob = null;
	}
}
