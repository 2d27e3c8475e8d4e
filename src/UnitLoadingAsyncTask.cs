/*
 * Fills a building's area with troop figures for the home scene, some optionally elite. The
 * constructor starts loading the regular prefab and, when elites are requested, the elite one.
 * Once updateMe finds the needed prefabs, it creates all units at once. Only the first unit of
 * each kind is built from its prefab and stripped of combat components; the rest are cloned from
 * it. layoutUnits then places units in diagonal columns of five, starting left of the building and
 * stepping right, or mirrored for building type 60.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;
using System;

public class UnitLoadingAsyncTask : BaseAsyncTask
{
	private BuildingV2 b;
	private List<HomeUnit> homeUnits = new List<HomeUnit>();
	private Transform unitParentTransform;
	private int unitType;
	/// <summary>
	/// Number of regular units; eliteTotal counts the extra elite units created after them.
	/// </summary>
	private int unitTotal;

	private PrefabDefine prefabDefine;
	private PrefabDefine prefabDefineElite;
	/// <summary>
	/// Cached, already-stripped first instances that later units clone, so the component removal
	/// runs once per kind.
	/// </summary>
	private GameObject firstGameObject;
	private GameObject firstGameObjectElite;
	private int eliteTotal;
	public UnitLoadingAsyncTask(string id, BuildingV2 b, int unitType, int unitTotal, Transform unitParentTransform, int countElite = 0):base(id)
	{
		this.b = b;
		this.unitParentTransform = unitParentTransform;
		this.unitType = unitType;
		this.unitTotal = unitTotal;
		
		string unitName;
		if (countElite > 0) {
            eliteTotal = countElite;
            // Elite ids add 50 to the type code. unitType 3 loads "Prefabs/Creep/350/Blue350" for
            // elites and "Prefabs/Creep/300/Blue300" for regulars.
            unitName = string.Empty + (unitType*100 + 50);
            string eliteAssetPath = "Prefabs/Creep/" + unitName + "/Blue" + unitName;
			this.prefabDefineElite = PrefabControllerV2.instance.loadPrefab("Prefabs/Creep/" + unitName + "/Blue" + unitName, 
                                                                          true);
        }
        unitName = string.Empty + (unitType*100);
        string assetPath = "Prefabs/Creep/" + unitName + "/Blue" + unitName;
		this.prefabDefine = PrefabControllerV2.instance.loadPrefab(assetPath, true);
	}

	public override void updateMe()
	{
		// The elite prefab is checked only when elites were requested, because prefabDefineElite
		// stays null otherwise.
		if(eliteTotal > 0){
            if ((this.prefabDefine.prefab != null && this.prefabDefineElite.prefab != null)  && !isFinished)
            {
                isFinished = true;
                this.showUnits();
                this.layoutUnits();
            }
        }
		else {
			if ((this.prefabDefine.prefab != null)  && !isFinished)
			{
				isFinished = true;
				this.showUnits();
				this.layoutUnits();
			}
		}
	}

	private HomeUnit createGameObject(bool isElite)
	{
		// Instantiate first one
        if (isElite)
        {
            if (firstGameObjectElite == null)
            {
				GameObject unitGO = GameObject.Instantiate(prefabDefineElite.prefab) as GameObject;
				new SetParentJob(unitGO.transform, unitParentTransform).exe();
				unitGO.AddComponent<HomeScenePanCam>();
                // DestroyImmediate takes the battle components off right away, before this object
                // is used as the template that later units clone.
                UnityEngine.Object.DestroyImmediate(unitGO.GetComponent<SortingGroup>());
                UnityEngine.Object.DestroyImmediate(unitGO.GetComponent<LayoutSkill>());
                UnityEngine.Object.DestroyImmediate(unitGO.GetComponent<UnitV2>());
                UnityEngine.Object.DestroyImmediate(unitGO.GetComponent<DieController>());
                UnityEngine.Object.DestroyImmediate(unitGO.GetComponent<MeleeSkill>());
                unitGO.name = unitType + "_" + b.id;
                HomeUnit homeUnit = unitGO.AddComponent<HomeUnit>();
                //set layer 
                GameUtils.SetLayerOnAllRecursive(unitGO, 11);
                // Units of building type 15 are flipped once on the template, and every clone
                // inherits the flip.
                if(b.type == 15){
                    homeUnit.flipX();
                }

                firstGameObjectElite = unitGO;
                return homeUnit;
            }
            else
            {
            	// Clones already carry HomeUnit, the layer, the flip and the name, so only
            	// reparenting is needed.
            	GameObject unitGO = GameObject.Instantiate(firstGameObjectElite) as GameObject;
				new SetParentJob(unitGO.transform, unitParentTransform).exe();
                HomeUnit homeUnit = unitGO.GetComponent<HomeUnit>();
                return homeUnit;
            }
            
        }
        else {
            if (firstGameObject == null)
            {
            	// The regular template is parented through Instantiate's parent argument; the
            	// elite template uses SetParentJob instead.
            	GameObject unitGO = GameObject.Instantiate(prefabDefine.prefab, unitParentTransform) as GameObject;
				unitGO.AddComponent<HomeScenePanCam>();
                UnityEngine.Object.DestroyImmediate(unitGO.GetComponent<SortingGroup>());
                UnityEngine.Object.DestroyImmediate(unitGO.GetComponent<LayoutSkill>());
                UnityEngine.Object.DestroyImmediate(unitGO.GetComponent<UnitV2>());
                UnityEngine.Object.DestroyImmediate(unitGO.GetComponent<DieController>());
                UnityEngine.Object.DestroyImmediate(unitGO.GetComponent<MeleeSkill>());
                unitGO.name = unitType + "_" + b.id;
                HomeUnit homeUnit = unitGO.AddComponent<HomeUnit>();
                //set layer 
                GameUtils.SetLayerOnAllRecursive(unitGO, 11);
                if(b.type == 15){
                    homeUnit.flipX();
                }

                firstGameObject = unitGO;
                return homeUnit;
            }
            else
            {
            	GameObject unitGO = GameObject.Instantiate(firstGameObject) as GameObject;
				new SetParentJob(unitGO.transform, unitParentTransform).exe();
                HomeUnit homeUnit = unitGO.GetComponent<HomeUnit>();
                return homeUnit;
            }
        }
		
	}

	private void layoutUnits()
	{
		if(this.unitParentTransform != null)
		{
            // Each column starts at the parent's height and steps down 0.7 per unit.
            float originY = this.unitParentTransform.position.y;
            float originX;
            float newOriginX;
            // Type 60 starts 3 units right of the building and steps left; other types start 2.5
            // left and step right.
            if(this.b.type == 60){
                originX = newOriginX = this.b.position.x + 3;
            }else{
                originX = newOriginX = this.b.position.x - 2.5f;
            }

            // Sorting order starts at 10 and rises by one down each column, so lower units draw
            // over the ones above.
            int z = 10;
            int layerXMove = 1;

            Vector3 bodyPartPosition = new Vector3(b.position.x, originY, 5);
            // Only mixed lists are shuffled, so elites are scattered instead of always filling the
            // last columns.
            if(eliteTotal > 0)
                randomList();
            for(int i=0;i<homeUnits.Count;i++)
            {
                homeUnits[i].setSortingOrder(z);
                
                Vector3 calcPosition = new Vector3(originX, originY, 5);
                homeUnits[i].move(bodyPartPosition, calcPosition);
                originY -= 0.7f;
                z++;
                
                if(b.type.Equals(60)){
                    originX -= 0.55f;
                }else{
                    originX += 0.55f;
                }
                
                // After every fifth unit a new column starts, shifted 2 further each time. With
                // b.position.x = 0 on a non-60 building, units 0 to 4 run from x -2.5 to -0.3,
                // unit 5 starts at -0.5 and unit 10 at 1.5, each column restarting at the top with
                // z 10.
                if((i+1) % 5 == 0){
                    if(b.type.Equals(60)){
                        originX = newOriginX - layerXMove*2;                        
                    }else{
                        originX = newOriginX + layerXMove*2;
                    }
                    
                    originY = this.unitParentTransform.position.y;
                    z = 10;
                    layerXMove++;
                }
            }
        }
	}

	private void showUnits()
	{
		// Regular units are added first and elites after, which gives the unshuffled order.
		for(int i = 0; i < this.unitTotal; i++)
		{
			HomeUnit homeUnit = createGameObject(false); 
			this.homeUnits.Add(homeUnit);
		}
        for(int i = 0; i < this.eliteTotal; i++)
        {
			HomeUnit homeUnit = createGameObject(true); 
			this.homeUnits.Add(homeUnit);
        }
	}

    /// <summary>
    /// Each unit is drawn at random from those left and moved to a new list, a shuffle that keeps
    /// every unit exactly once.
    /// </summary>
    private void randomList(){
        List<HomeUnit> randomList = new List<HomeUnit>();
        int total = homeUnits.Count;
        int randomIndex = 0;
        for(int i=0; i<total; i++){
            randomIndex = UnityEngine.Random.Range(0, homeUnits.Count);
            randomList.Add(homeUnits[randomIndex]);
            homeUnits.Remove(homeUnits[randomIndex]);
        }
        homeUnits = randomList;
    }
}
