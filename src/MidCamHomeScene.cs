using UnityEngine;

/// <summary>
/// The home scene's middle camera, which draws the buildings on layer 16.
/// </summary>
public class MidCamHomeScene : MonoBehaviour {
	public Camera myCam;
	private static MidCamHomeScene instance;

	void Awake () {
		instance = this;
		if (myCam == null) {
			myCam = GetComponent<Camera> ();
		}
	}

	public static MidCamHomeScene getIns () {
		return instance;
	}
}
