using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// Loads prefabs from Resources once per path, either at once or in the background, and drives the
/// LoadPrefabAsyncJobs waiting on them every frame.
/// </summary>
public class PrefabControllerV2 : MonoBehaviour {
	static PrefabControllerV2 _instance;

	Dictionary<string, PrefabDefine> prefabs = new Dictionary<string, PrefabDefine>();
	List<PrefabDefine> loading = new List<PrefabDefine>();
	List<LoadPrefabAsyncJob> jobs = new List<LoadPrefabAsyncJob>();

	public static PrefabControllerV2 instance {
		get {
			if (_instance == null) {
				GameObject go = new GameObject("PrefabControllerV2");
				DontDestroyOnLoad(go);
				_instance = go.AddComponent<PrefabControllerV2>();
			}
			return _instance;
		}
	}

	/// <summary>
	/// With isAsync the prefab arrives in a later frame; otherwise it is loaded before returning.
	/// </summary>
	public PrefabDefine loadPrefab(string path, bool isAsync = false) {
		PrefabDefine def;
		if (!prefabs.TryGetValue(path, out def)) {
			def = new PrefabDefine(path);
			prefabs.Add(path, def);
			if (isAsync) {
				def.request = Resources.LoadAsync<GameObject>(path);
				loading.Add(def);
			} else {
				def.prefab = Resources.Load<GameObject>(path);
			}
		}
		return def;
	}

	public void addAsyncJob(LoadPrefabAsyncJob job) {
		jobs.Add(job);
	}

	public void removeAsyncJob(LoadPrefabAsyncJob job) {
		jobs.Remove(job);
	}

	void Update() {
		for (int i = loading.Count - 1; i >= 0; i--) {
			if (loading[i].request.isDone) {
				loading[i].prefab = loading[i].request.asset as GameObject;
				loading[i].request = null;
				loading.RemoveAt(i);
			}
		}
		// Jobs remove themselves once done, so walk a copy.
		foreach (LoadPrefabAsyncJob job in jobs.ToArray()) {
			job.updateMe();
		}
	}
}
