/*
 * Slot for a decorative building whose prefab path is looked up from the building id set in the
 * inspector. Start begins an async load, Update instantiates the result once, and a building of
 * the hero altar type also gets its home behaviour attached.
 */
using UnityEngine;

public class DecordBuildingPlaceHolder : BuildingHomeScenePlaceHolderBehaviour {
	[SerializeField] BuildingId defineBuildingId;

	[SerializeField]
	private Building building;
	private ResourceRequest resourceRequest;


	public override float buildingHalfWith {
		get {
			return defineBuildingHaftWidth;
		}
	}

	protected override void Start () {
		string path = ResourceManager.Prefabs.Building.homeBuildingMap [(int)defineBuildingId].resolve ((int)defineBuildingId, 2, false);
		resourceRequest = Resources.LoadAsync (path);
	}

	protected override void Update () {
		// Clearing the request after first use makes the prefab spawn only once.
		if (resourceRequest != null && resourceRequest.isDone) {
			var loadedAsset = resourceRequest.asset as GameObject;
			onPrefabLoaded (loadedAsset);
			resourceRequest = null;
		}
	}

	private void clearBuildingGO() {
		if (building != null) {
			Destroy (building.gameObject);
			building = null;
		}
	}

	void onPrefabLoaded(GameObject prefab) {
		// True when a building was already held, for example one assigned in the inspector. That
		// building is destroyed, and its replacement plays the loading animation.
		bool shouldPlayLoading = building != null;
		clearBuildingGO ();

		GameObject go = Object.Instantiate (prefab) as GameObject;
		go.transform.SetParent (myTransform, false);

		go.AddComponent<HomeScenePanCam> ();

		building = go.GetComponent<Building> ();

		// Lowers the instance by the land anchor's local y, so that the anchor rather than the
		// prefab pivot sits at the slot's origin.
		go.transform.localPosition = Vector3.zero - new Vector3 (0, building.LandAnchor.localPosition.y, 0);



		building.playAnimPunch ();

		addHandleScript (go);

		if (shouldPlayLoading) {
			building.playLoadingAnim (1F);
		}
	}

	void addHandleScript(GameObject go) {
		BuildingType buildingType = (BuildingType)GameUtils.getBuildingType ((int)defineBuildingId);
		if (buildingType == BuildingType.HERO_ALTAR) {
			HeroAltarHomeBehaviour script = go.AddComponent<HeroAltarHomeBehaviour> ();
			script.setBuildingId ((int)defineBuildingId);
		}
	}
}
