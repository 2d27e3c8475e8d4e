/*
 * Opens the player's help request dialog: loads the prefab asynchronously and instantiates it
 * under the overlay canvas once loading reports back.
 */
using UnityEngine;

public class OpenUserAskForHelpDialogController : MonoBehaviour, ICallbackPerform
{
	private LoadPrefabAsyncJob LoadPrefabAsyncJob { get; set; }

	public void openUserAskForHelpDialog()
	{
		LoadPrefabAsyncJob = new LoadPrefabAsyncJob("Prefabs/Dialogs/AskForHelp/UserAskForHelpDialog/UserAskForHelpDialog");
		LoadPrefabAsyncJob.addCallback(this).exe();
	}

	public void perform(object o)
	{
		// Only the latest load is handled; a job replaced by a newer call is ignored when it
		// completes.
		if (o == LoadPrefabAsyncJob)
		{
			OnLoadPrefabAsyncJobCompleted((LoadPrefabAsyncJob)o);
		}
	}

	private void OnLoadPrefabAsyncJobCompleted(LoadPrefabAsyncJob job)
	{
		GameObject gameObject = Object.Instantiate(job.prefab);
		gameObject.transform.SetParent(OverlayCanvasController.getIns().transform, false);
	}
}
