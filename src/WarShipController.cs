/*
 * Places warship buildings behind the player's side of a battle and spaces them along the x axis
 * by army size. Start registers the component as the static instance that getIns returns. init
 * asks the battle adapter which army types may show a warship and creates one
 * BattleWarshipController for each. layout counts units and heroes per army type, turns the counts
 * into cumulative x anchors, and then calls layout on every warship. cleanWarShip empties the
 * list, which lets init build the ships again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Sfs2X.Entities.Data;
using UnityEngine.Rendering;


public class WarShipController : MonoBehaviour
{
	private ISFSObject temp;
	/// <summary>
	/// This is assigned only in Start, so getIns returns null before Start runs, and if several
	/// instances exist, the last one to start wins.
	/// </summary>
	private static WarShipController instance;
	public List<BattleWarshipController> warShips = new List<BattleWarshipController>();
	public float lastXPos;
	public bool isActive = true;
	/// <summary>
	/// These two dictionaries are cleared and rebuilt on each layout call. The first holds units
	/// plus heroes per army type; the second holds the x offset computed from those counts.
	/// </summary>
	private Dictionary<ArmyType,int> armyTypeUnitCount = new Dictionary<ArmyType, int>();

	private Dictionary<ArmyType, float> warshipAnchors = new Dictionary<ArmyType, float>();

	public BattleTurnController battleController {
		get{
			return BattleTurnController.getIns ();
		}
	}

    public IBattleAdapter battleAdapter {
        get {
            return battleController.battleDataAdapter;
        }
    }

    public BattleType battleType {
        get {
            return battleAdapter.battleType;
        }
    }

	private void Start()
	{
		instance = this;
		// Once the tutorial step is 1 or higher, the component is marked inactive. init refuses to
		// build warships under the same condition.
		if (PreferenceManager.getTutorialStep () >= 1) {
			isActive = false;
		}
	}

	public static WarShipController getIns ()
	{
		return instance;
	}

	public void init ()
	{
		// The early return keeps repeated calls from creating duplicate ships; only cleanWarShip
		// empties the list and allows a rebuild.
		if (warShips.Count > 0 || PreferenceManager.getTutorialStep () >= 1) {
			return;
		}
		List<ArmyType> armyTypes;
		// The left side checks four army types and the right side checks only two. The adapter
		// then filters each type through canShowWarShip.
		if (battleController.playerSide == UnitSide.Left) {
			armyTypes = new List<ArmyType> (new ArmyType[] {
				ArmyType.Infantry,
				ArmyType.Skirmisher,
				ArmyType.Supporter,
				ArmyType.Cavalry
			});
		} else {
			armyTypes = new List<ArmyType> (new ArmyType[] {
				ArmyType.Skirmisher,
				ArmyType.Supporter,
				});
		}

        int buildingID = 0;
		for (int i = 0; i < armyTypes.Count; i++) {

			bool shouldShow = battleAdapter.canShowWarShip(armyTypes[i]);

			if (shouldShow) {
				buildingID = BuildingManager.getBuildingIDByArmyType ((int)armyTypes [i], battleController.playerSide == UnitSide.Left ? true : false);
				ISFSObject warShipData = battleAdapter.getWarShipData (buildingID);
				setData (warShipData);
			}
		}
	}

	private void setData(ISFSObject buildingO)
	{
		GameObject buildingGO = BuildingManager.InstantiateBuilding(buildingO, null, true);
        
        // The plain Building component is replaced by a BattleWarshipController fed with the same
        // data. A SortingGroup then draws the whole ship on the Background layer at order 10.
        UnityEngine.Object.Destroy(buildingGO.GetComponent<Building>());
		BattleWarshipController bwc = buildingGO.AddComponent<BattleWarshipController> ();
		bwc.init ();
		bwc.setBuildingData (buildingO);

		SortingGroup sorting = buildingGO.AddComponent<SortingGroup>();
		sorting.sortingLayerName = "Background";
		sorting.sortingOrder = 10;

		warShips.Add (bwc);
	}

	/// <summary>
	/// The null test skips entries whose Unity objects have already been destroyed, since those
	/// compare equal to null.
	/// </summary>
	public void hideAllWarship ()
	{
		for(int i = 0; i < warShips.Count; i++) {
			if (warShips [i] != null) {
				warShips [i].gameObject.SetActive (false);
			}

		}
	}

	/// <summary>
	/// Returns the first ship with the given army type, or null when none matches.
	/// </summary>
	public BattleWarshipController getWarship(ArmyType armyType) {
		foreach (var item in warShips) {
			if (item.armyType == armyType) {
				return item;
			}
		}
		return null;
	}

	public void layout ()
	{

		armyTypeUnitCount.Clear ();
		warshipAnchors.Clear ();
		ISFSObject allUnit = battleAdapter.playerUnitInBattle;
		 
        string[] keys = allUnit.GetKeys();
		int key = 0;
		ArmyType armyType = ArmyType.None;
		int val = 0;
		foreach(string s in keys) {
			// Integer division by 1000 gives the value passed to cast2ArmyTypeFromInt; for
			// example, key "3012" gives 3. Add throws if two unit keys map to the same army type.
			key = int.Parse(s);
			armyType = UnitManager.cast2ArmyTypeFromInt(key / 1000);
			val = allUnit.GetInt (s);
			armyTypeUnitCount.Add (armyType, val);
		}

		ISFSObject allHero = battleAdapter.playerHeroInBattle;
		if (allHero != null) {

			keys = allHero.GetKeys();
			foreach(string s in keys) {
				key = int.Parse(s);
				armyType = UnitManager.cast2ArmyTypeFromInt(HeroManager.getArmyType(key));
				// Each hero adds one to its army type's count, or creates the entry with 1 when no
				// units of that type are present.
				if (armyTypeUnitCount.ContainsKey (armyType)) {
					val = armyTypeUnitCount [armyType];
					armyTypeUnitCount [armyType] = val + 1;
				} else {
					armyTypeUnitCount.Add (armyType, 1);
				}
			}			
		}
		List<ArmyType> toSortTypes = new List<ArmyType>(armyTypeUnitCount.Keys);
		// Anchors follow the enum order of ArmyType, not the order in which the keys arrived.
		toSortTypes.Sort ();
		float anchor = 0;
		for (int i = 0; i < toSortTypes.Count; i++) {
			warshipAnchors.Add (toSortTypes [i], anchor);
			val = armyTypeUnitCount [toSortTypes [i]];
			// Counts up to 15 take a fixed 6.5 width; larger counts take 1.97 for each started
			// group of 5. For example, 16 gives 4 groups (7.88) and 23 gives 5 groups (9.85).
			if (val <= 15) {
				anchor += 6.5f;
			} else {
				int check = val / 5;
				if (val % 5 > 0) {
					check += 1;
				}
				anchor += check * 1.97f;
			}
			// After the loop this holds the total width past the last type; with no types it keeps
			// its previous value.
			lastXPos = anchor;
		}
		foreach (var item in warShips) {
			item.layout ();
		}
	
	}

	/// <summary>
	/// Army types absent from the last layout map to 0.
	/// </summary>
	public float getWarshipXPos (ArmyType armyType)
	{
		if (warshipAnchors.ContainsKey (armyType)) {
			return warshipAnchors [armyType];
		}
		return 0;
	}

	/// <summary>
	/// Destroys each ship's GameObject, then clears the list so that a later init call builds a new
	/// set.
	/// </summary>
	public void cleanWarShip ()
	{
		for(int i = 0; i < warShips.Count; i++) {
			UnityEngine.Object.Destroy(warShips[i].gameObject);
		}
		warShips.Clear();
	}
}
