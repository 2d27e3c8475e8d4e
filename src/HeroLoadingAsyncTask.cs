/*
 * Builds a home scene hero from five separately loaded prefabs: a body and four equipment parts
 * chosen by the hero's rare ids. The constructor starts all five loads. updateMe waits until every
 * one is available, then runs showHero and layoutHero once. createGameObject swaps the body's
 * default part children for the loaded parts, strips the 2D physics components and adds HomeHero.
 * showHero files the result in a HomeSceneController slot picked from the id's hundreds digit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public class HeroLoadingAsyncTask : BaseAsyncTask
{
    
	private PrefabDefine heroDef, weaponDef, shieldDef, helmetDef, accessoryDef;
    private Vector3 position;
    private Transform heroParent;
    private HomeHero homeHero;

    private int heroID;
	/// <summary>
	/// id must be a decimal integer string; int.Parse throws on anything else before any load
	/// starts.
	/// </summary>
	public HeroLoadingAsyncTask(string id, Vector3 position, Transform heroParent):base(id)
	{
		this.heroID = int.Parse(id);
		Sfs2X.Entities.Data.ISFSObject rares = HeroManager.getRares(heroID);
		// The rare keys "1", "4", "3" and "2" feed the 0, 1, 2 and 3 folders. For id "101" with
		// weapon rare 2, the weapon path is "Prefabs/Hero/Hero101/0/2/Weapon".
		int idWeapon = rares.GetInt("1");
		int idShield = rares.GetInt("4");
		int idHelmet = rares.GetInt("3");
		int idAccessory = rares.GetInt("2");
		string heroPath = "Prefabs/Hero/Hero" + id;
		string heroPrefabPath = heroPath + "/Hero" + id;
		string weaponPrefabPath = heroPath + "/0/" + idWeapon + "/Weapon";
		string shieldPrefabPath = heroPath + "/1/" + idShield + "/Shield";
		string helmetPrefabPath = heroPath + "/2/" + idHelmet + "/Head";
		string accessoryPrefabPath = heroPath + "/3/" + idAccessory + "/Body";
		this.heroDef = PrefabControllerV2.instance.loadPrefab(heroPrefabPath, true);
		this.weaponDef = PrefabControllerV2.instance.loadPrefab(weaponPrefabPath, true);
		this.shieldDef = PrefabControllerV2.instance.loadPrefab(shieldPrefabPath, true);
		this.helmetDef = PrefabControllerV2.instance.loadPrefab(helmetPrefabPath, true);
		this.accessoryDef = PrefabControllerV2.instance.loadPrefab(accessoryPrefabPath, true);

        this.position = position;
        this.heroParent = heroParent;
        
        
        
        
	}

	public override void updateMe()
	{
		// All five prefabs must be present, so one slow part holds back the whole hero.
		if(weaponDef.prefab != null
			&& shieldDef.prefab != null
			&& helmetDef.prefab != null
			&& accessoryDef.prefab != null
			&& heroDef.prefab != null
			&& !isFinished
			)
		{
			isFinished = true;
			showHero();
			// layoutHero must follow showHero, which is where homeHero gets assigned.
			layoutHero();
		}
	}

    private HomeHero createGameObject() {
        // hero + 4 parts
        GameObject heroGO = GameObject.Instantiate(heroDef.prefab) as GameObject;
        GameObject weaponGO = GameObject.Instantiate(weaponDef.prefab) as GameObject;
        GameObject shieldGO = GameObject.Instantiate(shieldDef.prefab) as GameObject;
        GameObject helmetGO = GameObject.Instantiate(helmetDef.prefab) as GameObject;
        GameObject accessoryGO = GameObject.Instantiate(accessoryDef.prefab) as GameObject;

        // remove clone in name
        heroGO.name = heroGO.name.Replace("(Clone)", string.Empty);
        weaponGO.name = weaponGO.name.Replace("(Clone)", string.Empty);
        shieldGO.name = shieldGO.name.Replace("(Clone)", string.Empty);
        helmetGO.name = helmetGO.name.Replace("(Clone)", string.Empty);
        accessoryGO.name = accessoryGO.name.Replace("(Clone)", string.Empty);
        

        // The hero prefab must have a child named "Parent"; otherwise Find returns null and the
        // loop below throws.
        Transform parentTransform = heroGO.transform.Find("Parent");
        
        ArrayList defaultPartList = new ArrayList();
        List<GameObject> loadedPartList = new List<GameObject>() { weaponGO, shieldGO, helmetGO, accessoryGO };
        List<string> sortedKeyList = new List<string>() { "Weapon", "Shield", "Head", "Body" };
        
        // Children named Weapon, Shield, Head or Body are placeholders and are replaced by the
        // loaded part at the same index. Other children are kept as custom parts.
        for (int i = 0; i < parentTransform.childCount; i++) {
			// default part
            int loadIndex = sortedKeyList.IndexOf(parentTransform.GetChild(i).gameObject.name);
            if (loadIndex >= 0) {
                defaultPartList.Insert(i, loadedPartList[loadIndex]);
                // remove default part
                MonoBehaviour.Destroy(parentTransform.GetChild(i).gameObject);
            } else {
                // custom part
                defaultPartList.Insert(i, parentTransform.GetChild(i).gameObject);
            }
        }
        // finally
        for (int i = 0; i < defaultPartList.Count; i++) {
            GameObject part = defaultPartList[i] as GameObject;
            // Custom parts are already children of Parent, so only the loaded parts are attached.
            if (!sortedKeyList.Contains(part.name)) 
				continue;
			new SetParentJob(part.transform, parentTransform).exe();
        }
//        scale
        heroGO.transform.localScale = Vector3.one * 0.55f;
        new SetParentJob(heroGO.transform, heroParent).exe();
        // remove BoxCollider
		MonoBehaviour.Destroy(heroGO.GetComponent<BoxCollider2D>());
		MonoBehaviour.Destroy(heroGO.GetComponent<Rigidbody2D>());
        
        HomeHero hHero = heroGO.AddComponent<HomeHero>();
        // Renamed after HomeHero is added, so the object ends up named like "Hero_101".
        heroGO.name = "Hero_" + id;
        return hHero;
    }

    private void layoutHero() {
        homeHero.setPosition(position, heroID);
    }
    
	private void showHero()
	{
        homeHero = createGameObject();
        

        // Integer division takes the hundreds digit, so 402 gives 4 (cavalry) and 215 gives 2
        // (skirmisher). Any other digit creates the hero without storing it in a slot.
        int type = heroID / 100;
        if (type == 4) {
            HomeSceneController.instance.heroCavalry = homeHero;
        }
        else if (type == 1) {
            HomeSceneController.instance.heroInfantry = homeHero;
        }
        else if (type == 3) {
            HomeSceneController.instance.heroSupporter = homeHero;
        }
        else if (type == 2) {
            HomeSceneController.instance.heroSkirmisher = homeHero;
        }
    }
}
