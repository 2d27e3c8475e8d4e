using UnityEngine;

/// <summary>
/// Sits on the scene's main camera and caches it; added to Camera.main (or a new camera) on first use.
/// </summary>
public class MainCamera : MonoBehaviour {
	static MainCamera ins;

	public Camera myCam { get; private set; }
	public Transform myTransform { get; private set; }

	public static Camera cam { get { return getIns().myCam; } }

	void Awake() {
		ins = this;
		myCam = GetComponent<Camera>();
		myTransform = transform;
	}

	public static MainCamera getIns() {
		if (ins == null) {
			Camera camera = Camera.main;
			if (camera == null) {
				GameObject go = new GameObject("Main Camera");
				go.tag = "MainCamera";
				camera = go.AddComponent<Camera>();
			}
			ins = camera.GetComponent<MainCamera>();
			if (ins == null) ins = camera.gameObject.AddComponent<MainCamera>();
		}
		return ins;
	}
}
