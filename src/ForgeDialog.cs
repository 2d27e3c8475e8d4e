/*
 * Builds a forge screen that lists the player's heroes with their equipment and lets the player
 * open an upgrade or info view from it. For each key in the hero data it adds a row of item tiles.
 * A tile shows the item's level, an "upgrading" overlay if the item matches the upgrade queue, or
 * an upgrade marker when the next item passes the building-level and material checks. Tile icons
 * open an upgrade sub-view and the hero portrait opens an info sub-view; both hide LowPanel and
 * TitleText, and onBtnBack restores them and destroys the sub-view by the name it was given.
 * Portraits are built by a coroutine that waits for prefabs, swaps placeholder parts for the
 * loaded equipment, then sets up the animator a frame later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ForgeDialog : BaseDialog
{
	public GameObject go_BG;
	public GameObject ParentPanel;
	public GameObject content;
	public GameObject MatPanel;

	public GameObject prefab_ListHeroItem, prefab_EquipmentItem, prefab_MoreHeroItem, prefab_UpgradeHeroItem;

	/// <summary>
	/// Building this dialog belongs to: its level caps which item rarity can show the upgrade
	/// marker, and its id and reference are passed to the sub-views.
	/// </summary>
	public BuildingV2 b;

	public GameObject prefab_InfoHero,prefab_MatItem;
	[Header("Language")]
	public Text Title;
	/// <summary>
	/// Only adds children to content and MatPanel and never removes any, so it expects empty
	/// containers and assigned prefabs and b.
	/// </summary>
	public void setData()
	{
        Title.text = new TitleForgeLanguage().getText();
        
        var myHeroesData = RuntimeCenterData.myheroesData;
		// Declared outside the loops and overwritten for every item, so after each assignment they
		// hold the current item's values.
		int level=0;
		int h_Rare=0;
		
		foreach (string key in myHeroesData.GetKeys())
        {
			// Keys are hero ids written as decimal text; int.Parse throws on anything else.
			int heroId = int.Parse(key);
			// The value for a hero is the list of its item ids, and each id becomes one tile.
			int[] itemList = myHeroesData.GetIntArray(key);

            var go_HeroItem = Instantiate(prefab_ListHeroItem);
			new SetParentJob(go_HeroItem.transform, content.transform).exe();
            go_HeroItem.transform.localScale = Vector3.one;

            var items = RuntimeCenterData.ITEM;
			for (int i = 0; i < itemList.Length; i++)
			{
				int itemId = itemList[i];
				var itemData = items.GetSFSObject(itemId.ToString());

				int icon_id = itemData.GetInt("res_id");
                GameObject go_EquipmentItem = Instantiate(prefab_EquipmentItem);

				 h_Rare = HeroManager.getItemRare(itemId.ToString());
				 level = HeroManager.getItemLevel(itemId.ToString());
				// Rarity 4 at level 5 shows the max label; for example, rarity 4 at level 4 shows
				// the Lv text followed by "4".
				if (h_Rare==4&&level==5) {
					go_EquipmentItem.transform.Find("Lv").GetComponent<Text>().text = new MaxLanguage().getText();
				} else {
					go_EquipmentItem.transform.Find("Lv").GetComponent<Text>().text = new LvLanguage().getText()+ level;
                }
				var go_Icon =go_EquipmentItem.transform.Find("Icon").gameObject;
				go_Icon.GetComponent<Image>().sprite = AtlasController.instance.equipmentAtlas.getSpriteByName(icon_id.ToString());

				// The overlay and the click handler are exclusive: an upgrading tile gets the
				// overlay sprite and no click listener.
				bool isUpgrading = checkIsUpgrading(itemId);
				if(isUpgrading == true)
                {
					// The overlay sprite is picked by rarity, for example rarity 3 uses "b3".
					var bgUpgradingSprite = AtlasController.instance.uiAtlas.getSpriteByName("b" + HeroManager.getItemRare(itemId.ToString()));
					go_EquipmentItem.transform.Find("upgrading").GetComponent<Image>().sprite = bgUpgradingSprite;
					go_EquipmentItem.transform.Find("upgrading").gameObject.SetActive(true);
                }
				else
                {
					// The first key of the returned object is used as the id of the item this one
					// upgrades into.
					var nextItem = HeroManager.getNextItem(itemId, level);
					string nextItemId = nextItem.GetKeys()[0];

					var materialData = items.GetSFSObject(nextItemId).GetSFSObject("material");
					bool isUpgradable = false;
					// The material check runs only when the next item's rarity is not above the
					// building level; for example, building level 3 with next rarity 4 leaves the
					// marker off.
					if(HeroManager.getItemRare(nextItemId) <= this.b.level)
                    {
						isUpgradable = HeroManager.isItemUpgradable(materialData);
					}
					go_EquipmentItem.transform.Find("Image_upgrade").gameObject.SetActive(isUpgradable);
					// itemId is declared inside the loop, so each listener captures its own id;
					// upgrading is left at false.
					go_Icon.GetComponent<Button>().onClick.AddListener(() => onBtnUpgradeUnit(itemId));
				}

				// Tiles go under the row's "Panel" child, in the same order as itemList.
				new SetParentJob(go_EquipmentItem.transform, go_HeroItem.transform.Find("Panel")).exe();
				go_EquipmentItem.transform.localScale = Vector3.one;
			}

			var bg = go_HeroItem.transform.Find("Hero");
			// Runs as a coroutine, so the row is visible with its "Waiting" indicator while the
			// hero model loads.
			StartCoroutine(this.loadHeroPrefab(heroId, bg));

			// heroId and itemList are per-iteration variables, so each portrait opens the info
			// view for its own hero.
			bg.GetComponent<Button>().onClick.AddListener(() => onBtnInfoHero(heroId, itemList));
		}		
		// A final note row is appended after all hero rows.
		var go_MoreHeroItem = Instantiate(prefab_MoreHeroItem);
		new SetParentJob(go_MoreHeroItem.transform, content.transform).exe();
		go_MoreHeroItem.transform.localScale = Vector3.one;
		
		go_MoreHeroItem.transform.Find("Text").GetComponent<Text>().text = new NoteMoreForgeLanguage().getText();
		showForgeItem();
	}

	private void showForgeItem()
	{
		// Counts for the current user, keyed by material id as text; one tile is added per id in
		// defMaterials, in that order.
		var materialData = UserController.getUserMaterials(SmartFoxConnection.getMe());

		foreach (int materialId in HeroManager.defMaterials)
		{
			var icon = AtlasController.instance.materialAtlas.getSpriteByName("Material" + materialId);
			// The count is turned into plain text with no formatting.
			string content_Mat = "" + materialData.GetInt(materialId.ToString()); ;
			pushMat(icon, content_Mat);
		} 
	}
	public void pushMat(Sprite icon,string textMat)
	{
		// Material tiles go under MatPanel with the given icon and text.
		GameObject mat = Instantiate(prefab_MatItem);
		new SetParentJob(mat.transform, MatPanel.transform).exe();
		mat.transform.Find("Icon").GetComponent<Image>().sprite = icon;
		mat.transform.Find("Text").GetComponent<Text>().text = textMat;
	}

	/// <summary>
	/// Shows go_BG and places the info view at ParentPanel's origin. It is named "HeroInfoItem" so
	/// onBtnBack can find and destroy it.
	/// </summary>
	public void onBtnInfoHero(int heroId, int[] items)
	{
		SoundEffectController.spawn0(SoundType.Button);
		this.go_BG.SetActive(true);

		var go_LowPanel = this.ParentPanel.transform.Find("LowPanel").gameObject;
		var go_InfoHero = Instantiate(prefab_InfoHero);
		new SetParentJob(go_InfoHero.transform, this.ParentPanel.transform).exe();
		go_InfoHero.transform.localScale = Vector3.one;
		go_InfoHero.name = "HeroInfoItem";
		go_InfoHero.transform.localPosition = Vector3.zero;

		Button backButton = go_InfoHero.transform.Find("BackButton").GetComponent<Button>();
		backButton.onClick.AddListener(() => onBtnBack("HeroInfoItem"));

		go_LowPanel.SetActive(false);
		this.ParentPanel.transform.Find("TitleText").gameObject.SetActive(false);

		HeroInfoDialog heroInfoDialog = go_InfoHero.GetComponent<HeroInfoDialog>();
		// The info view gets ParentPanel's parent as its dialog parent, while the upgrade view
		// gets this dialog's own object.
		heroInfoDialog.dialog_parent = this.ParentPanel.transform.parent.gameObject;
		heroInfoDialog.bId = this.b.id;

		heroInfoDialog.setData(heroId, items);
	}

	/// <summary>
	/// When upgrading is true it only shows the in-progress notice and returns before creating
	/// anything.
	/// </summary>
	public void onBtnUpgradeUnit(int itemId,bool upgrading = false)
	{
        if (upgrading)
        {
			//show dialog thông báo đang nâng cấp
			new UpgradeIsAlreadyInprogressNotifycationAdapter().show();
			return;
		}

        var go_LowPanel = this.ParentPanel.transform.Find("LowPanel").gameObject;
		var go_UpgradeHero = Instantiate(prefab_UpgradeHeroItem);
		new SetParentJob(go_UpgradeHero.transform, this.ParentPanel.transform).exe();
		go_UpgradeHero.transform.localScale = Vector3.one;
		// This name is the key onBtnBack uses to find and destroy the view.
		go_UpgradeHero.name = "UpgradeHeroItem";

		Button backButton = go_UpgradeHero.transform.Find("BackButton").GetComponent<Button>();
		backButton.onClick.AddListener(() => onBtnBack("UpgradeHeroItem"));

		go_LowPanel.SetActive(false);
		this.ParentPanel.transform.Find("TitleText").gameObject.SetActive(false);

		HeroUpgradeDialog upgradeDialog = go_UpgradeHero.GetComponent<HeroUpgradeDialog>();
		upgradeDialog.building = this.b;
		upgradeDialog.dialog_parent = this.gameObject;

		upgradeDialog.setData(itemId);
	}

	/// <summary>
	/// Undoes what the two open handlers did. contentName must match a current child of
	/// ParentPanel, because Find returns null otherwise and the .gameObject access then throws.
	/// </summary>
	public void onBtnBack(string contentName)
	{
		SoundEffectController.spawn0(SoundType.Button2);

		go_BG.SetActive(false);

		var go_LowPanel = this.ParentPanel.transform.Find("LowPanel").gameObject;
		go_LowPanel.SetActive(true);
		this.ParentPanel.transform.Find("TitleText").gameObject.SetActive(true);

		Destroy(this.ParentPanel.transform.Find(contentName).gameObject);
	}
	/// <summary>
	/// Reacts only to an object named "CloseButton"; clicks from any other object are ignored.
	/// </summary>
	public void clickOn(GameObject go)
    {
        if (go.name.Equals("CloseButton"))
        {
			this.closeDialog(this.gameObject);
		}
    }

	/// <summary>
	/// Turns the sprite's pixel pivot into a normalized RectTransform pivot, for example pivot
	/// (50,25) on a 100x100 rect gives (0.5,0.25).
	/// </summary>
	private void setPivot(GameObject go)
    {
		Vector2 size = go.GetComponent<RectTransform>().sizeDelta;
		Vector2 offset = go.GetComponent<Image>().sprite.pivot;

		Vector2 p = new Vector2(offset.x / size.x, offset.y / size.y);
		go.GetComponent<RectTransform>().pivot = p;
	}

	public IEnumerator loadHeroPrefab(int heroId, Transform go_Hero)
    {
        GameObject go_Loading = go_Hero.Find("Waiting").gameObject;
        go_Loading.SetActive(true);

        // Rarity keys "1", "4", "3" and "2" feed folders 0 to 3 for weapon, shield, head and body.
        // For example, hero 7 with weapon rarity 2 loads "Prefabs/Hero/Hero7/0/2/UI_Weapon".
        var rares = HeroManager.getRares(heroId);
        int weaponRare = rares.GetInt("1");
        int armorRare = rares.GetInt("4");
        int helmetRare = rares.GetInt("3");
        int accessoryRare = rares.GetInt("2");

        string suf = "UI_";
        string pathHero = "Prefabs/Hero/Hero" + heroId ;
        string heroPrefabPath = pathHero + "/" + suf + "Hero" + heroId;
        string weaponPath = pathHero + "/0/" + weaponRare + "/" + suf + "Weapon";
        string shieldPath = pathHero + "/1/" + armorRare + "/" + suf + "Shield";
        string helmetPath = pathHero + "/2/" + helmetRare + "/" + suf + "Head";
        string accessoryPath = pathHero + "/3/" + accessoryRare + "/" + suf + "Body";
        string subWeaponPath = pathHero + "/0/" + weaponRare + "/" + suf + "SubWeapon";
        string subShieldPath = pathHero + "/1/" + armorRare + "/" + suf + "SubShield";
        string subHelmetPath = pathHero + "/2/" + helmetRare + "/" + suf + "SubHead";
        string subAccessoryPath = pathHero + "/3/" + accessoryRare + "/" + suf + "SubBody";

        var heroDef = PrefabControllerV2.instance.loadPrefab(heroPrefabPath);
        var weaponDef = PrefabControllerV2.instance.loadPrefab(weaponPath);
        var shieldDef = PrefabControllerV2.instance.loadPrefab(shieldPath);
        var helmetDef = PrefabControllerV2.instance.loadPrefab(helmetPath);
        var accessoryDef = PrefabControllerV2.instance.loadPrefab(accessoryPath);

        // Polls once per frame until all five main prefabs are available, with no timeout.
        while (weaponDef.prefab == null || shieldDef.prefab == null || helmetDef.prefab == null || accessoryDef.prefab == null || heroDef.prefab == null)
        {
            yield return null;
        }

        var go = Instantiate(heroDef.prefab);

        var go_Weapon = Instantiate(weaponDef.prefab);
        var go_Armor = Instantiate(shieldDef.prefab);
        var go_Helmet = Instantiate(helmetDef.prefab);
        var go_Accessory = Instantiate(accessoryDef.prefab);

        var parent = go.transform.Find("Parent");
        go.name = go.name.Replace("(Clone)", String.Empty);
        go_Weapon.name = go_Weapon.name.Replace("(Clone)", String.Empty);
        go_Armor.name = go_Armor.name.Replace("(Clone)", String.Empty);
        go_Helmet.name = go_Helmet.name.Replace("(Clone)", String.Empty);
        go_Accessory.name = go_Accessory.name.Replace("(Clone)", String.Empty);

        GameObject go_SubWeapon = null;
        // A sub-part is loaded only if the hero prefab's Parent has a placeholder child with that
        // name. Sub-parts are loaded one after another.
        if (parent.Find(suf + "SubWeapon"))
        {
            var subWeaponDef = PrefabControllerV2.instance.loadPrefab(subWeaponPath);
            while(subWeaponDef.prefab == null)
            {
                yield return null;
            }

            go_SubWeapon = Instantiate(subWeaponDef.prefab);
            go_SubWeapon.name = go_SubWeapon.name.Replace("(Clone)", String.Empty);
        }

        GameObject go_SubArmor = null;
        if (parent.Find(suf + "SubShield"))
        {
            var subShieldDef = PrefabControllerV2.instance.loadPrefab(subShieldPath);
            while (subShieldDef.prefab == null)
            {
                yield return null;
            }

            go_SubArmor = Instantiate(subShieldDef.prefab);
            go_SubArmor.name = go_SubArmor.name.Replace("(Clone)", String.Empty);
        }

        GameObject go_SubHelmet = null;
        if (parent.Find(suf + "SubHead"))
        {
            var subHelmetDef = PrefabControllerV2.instance.loadPrefab(subHelmetPath);
            while (subHelmetDef.prefab == null)
            {
                yield return null;
            }

            go_SubHelmet = Instantiate(subHelmetDef.prefab);
            go_SubHelmet.name = go_SubHelmet.name.Replace("(Clone)", String.Empty);
        }

        GameObject go_SubAccessory = null;
        if (parent.Find(suf + "SubBody"))
        {
            var subAccessoryDef = PrefabControllerV2.instance.loadPrefab(subAccessoryPath);
            while (subAccessoryDef.prefab == null)
            {
                yield return null;
            }

            go_SubAccessory = Instantiate(subAccessoryDef.prefab);
            go_SubAccessory.name = go_SubAccessory.name.Replace("(Clone)", String.Empty);
        }

        // Rebuilds Parent's child list in order, putting the loaded part in place of each matching
        // placeholder. Destroy is deferred to the end of the frame, so childCount and GetChild
        // stay valid during the loop.
        ArrayList arr = new ArrayList();
        List<string> str = new List<string>()
        {
            suf + "Weapon",suf + "Shield",suf + "Head",suf + "Body",
            suf + "SubWeapon",suf + "SubShield",suf + "SubHead",suf + "SubBody"
        };
        // Must stay index-aligned with str. A null sub-part is never picked, because its index is
        // reached only when its placeholder exists, and then it was loaded.
        List<GameObject> lgo = new List<GameObject>()
        {
            go_Weapon, go_Armor, go_Helmet, go_Accessory, go_SubWeapon, go_SubArmor, go_SubHelmet, go_SubAccessory
        };
        for (int i = 0; i < parent.childCount; i++)
        {
            int index = str.IndexOf(parent.GetChild(i).gameObject.name);
            if (index >= 0)
            {
                arr.Insert(i, lgo[index]);
                UnityEngine.Object.Destroy(parent.GetChild(i).gameObject);
            }
            else
                arr.Insert(i, parent.GetChild(i).gameObject);
        }

        go_Loading.SetActive(false);
        for (int i = 0; i < arr.Count; i++)
        {
            GameObject g = arr[i] as GameObject;
            // Only loaded parts are re-parented; names had "(Clone)" removed above so they can
            // match str. Other children are left where they are.
            if (str.Contains(g.name))
            {
                new SetParentJob(g.transform, parent).exe();
            }
        }
        new SetParentJob(go.transform, go_Hero).exe();

        // The hero is scaled to 0.3, given a centre pivot and placed at the portrait's origin.
        go.transform.localScale = Vector3.one * 0.3f;
        go.transform.GetComponent<RectTransform>().pivot = Vector2.one * 0.5f;
        go.transform.localPosition = Vector3.zero;

        this.StartCoroutine(resetAnimator(go, heroId));
	}

    /// <summary>
    /// Clears the controller, waits until the end of the frame and then assigns it again, so the
    /// animator is set up against the hierarchy left by the part swap.
    /// </summary>
    private IEnumerator resetAnimator(GameObject go, int heroId)
    {
        Animator animator = go.GetComponent<Animator>();
        animator.applyRootMotion = true;
        animator.runtimeAnimatorController = null;

        yield return new WaitForEndOfFrame();

        // If the load does not yield a RuntimeAnimatorController, the as-cast leaves the
        // controller null.
        animator.runtimeAnimatorController
            = Resources.Load("Prefabs/Hero/Hero" + heroId + "/UI_Anims/UI_Hero" + heroId) as RuntimeAnimatorController;
    }

	/// <summary>
	/// True only when both the item's hero id and its item type equal the upgrade queue's values.
	/// </summary>
	private bool checkIsUpgrading(int itemId)
    {
        if (HeroManager.getHeroID(itemId.ToString()) == QueueManager.heroId &&
            HeroManager.getItemType(itemId.ToString()) == QueueManager.itemType)
            return true;
        return false;
    }
}
