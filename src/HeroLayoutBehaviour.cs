/*
 * Shows, under this object, the hero that the server data assigns to one building id. The hero
 * reloads when the object is enabled with no hero or a different one shown. It also reloads when a
 * hero change message names a hero whose altar id equals this building id. Loading goes through a
 * shared hero resource loader whose completion callback swaps in the new model.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Events;

[DisallowMultipleComponent]
public class HeroLayoutBehaviour : MonoBehaviour {
	[SerializeField] BuildingId buildingId;

	SFSHero shownHero;
	GameObject heroGameObject;

	SmartFoxConnection smartFoxConnection { get { return SmartFoxConnection.getIns (); } }
	SFSUse sfsUse { get { return smartFoxConnection.userUse; } }

	Dictionary<int, SFSBuilding> buildingDatas { get { return SmartFoxConnection.getIns ().userBuildings; } }
	Dictionary<int, SFSHero> userHeroes { get { return smartFoxConnection.userHeroes; } }
	Dictionary<int, SFSBuilding> userbuildings { get {return smartFoxConnection.userBuildings;} }
    

    void Start () {
		if (SmartFoxConnection.isConnected) {
			smartFoxConnection.sfsHeroChangeHandler.AddListener (handleHeroChangedMessage);
		}
	}

	void OnDestroy() {
		if (SmartFoxConnection.isConnected) {
			smartFoxConnection.sfsHeroChangeHandler.RemoveListener (handleHeroChangedMessage);
		}
	}

	void OnEnable() {
		// On the first enable OnEnable runs before Start, so this check also performs the initial
		// load.
		if (SmartFoxConnection.isConnected && sfsUse.heroUseMap.ContainsKey((int)buildingId)) {
			int heroId = sfsUse.heroUseMap [(int)buildingId];

			if (shownHero == null || shownHero.heroId != heroId) {
				reloadData ();
			}
		}
	}

	private void handleHeroChangedMessage(HeroMessage.Change.OutputMessage message) {
		int heroAltarID = GameUtils.getHeroAltarID (message.heroId);
		if (heroAltarID == (int)buildingId) {
			reloadData ();
		}
	}

	void reloadData() {
		if (sfsUse.heroUseMap.ContainsKey((int)buildingId)) {
			int heroId = sfsUse.heroUseMap [(int)buildingId];

			// The assigned hero id must be in the user's hero dictionary, since the indexer throws
			// otherwise.
			SFSHero tmpHero = userHeroes [heroId];

			// shownHero is set before the model has loaded, so OnEnable treats a pending load as
			// already shown.
			shownHero = tmpHero;

			HeroResourceLoader.Loader loader = HeroResourceLoader.instance.addLoader (tmpHero, false);

			loader.onLoadComplete.AddListener (delegate (HeroResourceLoader.Loader completedLoader) {
				if (heroGameObject != null) {
					Destroy (heroGameObject);
				}

				GameObject tmpHeroGameObject = completedLoader.createWorldHero();

				// The physics components are removed so the hero is only a display model, shrunk
				// to 0.55 scale.
				Destroy (tmpHeroGameObject.GetComponent<BoxCollider2D> ());
				Destroy (tmpHeroGameObject.GetComponent<Rigidbody2D> ());

				tmpHeroGameObject.transform.SetParent (transform, false);
				tmpHeroGameObject.transform.localPosition = Vector3.zero;
				tmpHeroGameObject.transform.localScale = Vector3.one * 0.55F;

				heroGameObject = tmpHeroGameObject;
			});
		}
	}
}
