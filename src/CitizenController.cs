/*
 * Spawns wandering citizens sized to the town hall level. Start turns that level into a citizen
 * count and starts async loads for every listed prefab. Update collects finished loads, and once
 * none are pending it creates the citizens at random spots inside a rectangle given by four scene
 * transforms. Each citizen then starts moving within those same bounds.
 */
using UnityEngine;
using System.Collections.Generic;

[DisallowMultipleComponent]
public class CitizenController : MonoBehaviour {
	[SerializeField] Transform leftTransform;
	[SerializeField] Transform rightTransform;

	[SerializeField] Transform topTransform;
	[SerializeField] Transform bottomTransform;

	private string[] prefabPaths = new string[] 
	{ 
		"Prefabs/Human/Dog", "Prefabs/Human/HumanA", "Prefabs/Human/HumanB", "Prefabs/Human/HumanC", "Prefabs/Human/HumanD", "Prefabs/Human/HumanE", 
		"Prefabs/Human/HumanF", "Prefabs/Human/HumanG", "Prefabs/Human/PigBlack", "Prefabs/Human/PigPink" };

	private List<ResourceRequest> resourceRequests = new List<ResourceRequest>();
	private List<GameObject> doneRequests = new List<GameObject>();

	int maxCitizen;

	void Start () {
		int townHallLevel = SmartFoxConnection.getIns().userBuildings[(int)BuildingId.TOWN_HALL].buildingLevel;
		maxCitizen = MCitizen.Utils.resolveNumberOfCitizen (townHallLevel);
		foreach (string path in prefabPaths) {
			ResourceRequest request = Resources.LoadAsync (path);
			resourceRequests.Add (request);
		}
	}

	void Update() {
		if (resourceRequests.Count > 0) {
			for (int i = 0; i < resourceRequests.Count; i++) {
				if (resourceRequests [i].isDone) {
					doneRequests.Add (resourceRequests[i].asset as GameObject);
				}
			}

			// Removal runs after the collecting loop so indices stay valid while it runs. Once the
			// list is empty the outer check stops Update, so spawning happens once.
			resourceRequests.RemoveAll (obj => obj.isDone);

			if (resourceRequests.Count == 0) {
				loadPrefabDone ();
			}
		}
	}

	private void loadPrefabDone() {
		int randomIndex = 0;
		// The first citizens use each loaded prefab once, in the order the loads finished, and the
		// rest pick at random. With 10 prefabs and a count of 12, indices 0 to 9 are used in turn
		// and two more come from Random.Range(0, 10), which never returns 10.
		for (int i = 0; i < maxCitizen; i++) {
			if (i < doneRequests.Count) {
				randomIndex = i;
			} else {
				randomIndex = Random.Range (0, doneRequests.Count);
			}

			GameObject citizen = Object.Instantiate (doneRequests [randomIndex]) as GameObject;
			citizen.transform.SetParent (transform, false);

			float randomX = Random.Range (leftTransform.position.x, rightTransform.position.x);
			float randomY = Random.Range (bottomTransform.position.y, topTransform.position.y);
			// Depth follows height: a y of 5 gives a z of -3.5 and a y of -5 gives -4.5, so
			// citizens lower in the area get the smaller z.
			float z = -4F + randomY/10F;
			citizen.transform.position = new Vector3 (randomX, randomY, z);

			RunBackForward script = citizen.GetComponent<RunBackForward> ();
			script.setBound (leftTransform, rightTransform, topTransform, bottomTransform);
			script.startMove ();
		}
	}
}
