using UnityEngine;

/// <summary>
/// A prefab being loaded from Resources; prefab stays null until the load has finished.
/// </summary>
public class PrefabDefine {
	public PrefabDefine(string path)
	{
		this.path = path;
	}

	public string path { get; private set; }
	public GameObject prefab { get; set; }
	public ResourceRequest request { get; set; }
}
