/*
 * A screen-space label names the selected building and its level; buildings call show on tap, and
 * each LateUpdate moves and rescales the label over the building's MenuAnchor child. The singleton
 * is set in Start, so getIns returns null before then.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectedBuildingName : MonoBehaviour {
	public Text bName;
	public Text bLevel;
	public Transform myTransform;
	private Transform followingTransform;
	private static SelectedBuildingName instance;
	private Vector3 moveBuildingName;
	// Use this for initialization
	void Start () {
		instance = this;
		if (this.myTransform == null) {
			this.logRequiredComponent ("this.myTransform");
			this.myTransform = this.transform;
		}
		disable ();
	}


	private void logRequiredComponent (string component) {
		Debug.LogErrorFormat("SelectedBuildingName - please add component {0}", new object[] { component });
	}
	public static SelectedBuildingName getIns(){
		return instance;
	}
	public void show(GameObject go,BuildingV2 b){
		followingTransform = go.transform;
		bName.text = b.name;
		// Level zero shows the building-site text, and type 13 hides the level line entirely.
		if (b.level == 0) {
			bLevel.text = "Building site";
			bLevel.gameObject.SetActive (true);
		} else if (b.type == 13) {
			bLevel.gameObject.SetActive (false);
		} else {
			bLevel.text = "Lv." + b.level;
			bLevel.gameObject.SetActive (true);
		}
		this.gameObject.SetActive (true);
	}
	public void disable(){
		this.gameObject.SetActive (false);
	}

	void LateUpdate(){
		setPos ();
	}
	private void setPos(){
		// The camera is chosen by layer: layer 16 projects through MidCamHomeScene with a larger
		// downward offset, and other layers go through MainCamera.
		if (followingTransform != null && myTransform != null) {
			if (followingTransform.gameObject.layer == 16) {
				moveBuildingName = MidCamHomeScene.getIns ().myCam.WorldToScreenPoint (followingTransform.Find ("MenuAnchor").position);
				myTransform.position = new Vector3 (moveBuildingName.x, moveBuildingName.y - 70.4f , 0);
			} else {
				moveBuildingName = MainCamera.getIns ().myCam.WorldToScreenPoint (followingTransform.Find ("MenuAnchor").position);
				myTransform.position = new Vector3 (moveBuildingName.x, moveBuildingName.y - 35.4f , 0);
			}
			// Scale is inversely proportional to the main camera's orthographic size: at size 6.3
			// the scale is one, and at 12.6 it halves.
			myTransform.localScale = Vector3.one/MainCamera.getIns().myCam.orthographicSize * 6.3f;
		}

	}
}
