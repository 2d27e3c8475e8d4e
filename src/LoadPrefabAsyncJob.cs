/*
 * Loads a prefab through PrefabControllerV2 and registers itself as a pending job; exe must run
 * before updateMe can do anything.
 */
using UnityEngine;

public class LoadPrefabAsyncJob : CallbackableObject {

	PrefabDefine prefabDefine;

	public LoadPrefabAsyncJob(string prefabPath){
		this.prefabPath = prefabPath;
	}

	public string prefabPath{ get ; private set; }
	public GameObject prefab{ get ; private set; }

	public override void exe ()
	{
		//load prefab
		this.prefabDefine = PrefabControllerV2.instance.loadPrefab (this.prefabPath);

		//add to worker task
		PrefabControllerV2.instance.addAsyncJob (this);
	}

	public void updateMe(){
		// Does nothing until the loaded prefab is available; the first call that sees it stores
		// it, clears prefabDefine so later calls do nothing, unregisters the job and notifies
		// callbacks.
		if (this.prefabDefine != null && this.prefabDefine.prefab != null) {
			this.prefab = this.prefabDefine.prefab;
			this.prefabDefine = null;
			PrefabControllerV2.instance.removeAsyncJob (this);
			notifyCallbacks ();
		}
	}

}
