/*
 * Black Fortress panel over a land. setData lists what defeating the fortress unlocks, building
 * one entry from a prefab into unlockpanel for an unlocked land and one for each spell, unit or
 * hero reward. A click starts the battle after the same one-second cloud-cover delay as
 * RaidButton. Positioning follows the land on screen, flipping in the top third and scaling with
 * zoom.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using Sfs2X.Entities.Data;

public class RaidUnlockButton : FloatingButtonOnLand
{
	private LandV2 land;
	public Transform panel;
	public Transform unlockpanel;
	[Header("Prefabs")]
	public GameObject prefab_unlockBlackFortress;
	[Header("Text note")]
	public Text titleText;
	public Text buttonText;
	public List<GameObject> prefab_UILand;
	private Vector3 moveRaidUnlock;

	protected override void updatePos()
	{
		moveRaidUnlock =  MainCamera.getIns().myCam.WorldToScreenPoint (land.myTransform.position);
		if (moveRaidUnlock.y > Screen.height / 3 * 2) 
		{
			panel.localScale = vectFlip;
			content.localScale = vectFlip / MainCamera.getIns().myCam.orthographicSize * 2.5f;
		}
		else
			{
			panel.localScale = Vector3.one;
			content.localScale = Vector3.one / MainCamera.getIns().myCam.orthographicSize * 2.5f;
		}
		content.position = new Vector3(moveRaidUnlock.x, moveRaidUnlock.y, myTransform.position.z);
	}

	public void setData(LandV2 land)
	{
		titleText.text = new TitleUnlockLanguage ().getText ();
		buttonText.text = new RaidLanguage().getText();
		this.land = land;
		ISFSObject landData = RuntimeCenterData.BLACKFORTRESS.GetSFSObject (land.id.ToString ());
		// If there is no Black Fortress entry for this id, the miss is tracked and a notice is
		// shown. The method then returns before the old entries are cleared, so the panel keeps
		// its previous contents.
		if (landData == null) {
			new NullBlackFortressTracking (land.id).tracking ();
			new EmptyLandInCurrentVersionNotifycationAdapter ().show ();
			return;
		}
			
		// Old entries are removed first. Destroy takes effect at the end of the frame, so removed
		// entries still count in unlockpanel.childCount for the rest of this call.
		int total = unlockpanel.childCount;
		for (int i = 0; i < total; i++) {
			Destroy (unlockpanel.GetChild (i).gameObject);
		}
		// An unlocked-land entry is added only when the data names one. Its icon prefab is matched
		// by name "UI_" plus unlock_land_img, e.g. value "A" matches prefab "UI_A".
		if (landData.ContainsKey ("unlock_land_name")) {
			GameObject unlockLand = Instantiate (prefab_unlockBlackFortress, unlockpanel) as GameObject;
			unlockLand.transform.localScale = Vector3.one;
			unlockLand.transform.localPosition = Vector3.zero;
			unlockLand.name = unlockpanel.childCount.ToString ();
			string s = "UI_" + landData.GetUtfString("unlock_land_img");
			for (int i = 0; i < prefab_UILand.Count; i++) {
				if (prefab_UILand [i].name.Equals (s)) {
					// The entry's name comes from LandNameResolver for this land's own id. It is
					// set only when the resolver returns an adapter.
					BaseLanguageAdapter adapter = LandNameResolver.resolve (land.id);
					if (adapter != null) {
						unlockLand.transform.Find ("Name").GetComponent<Text> ().text = adapter.getText ();
					}
					// The entry just created is the last child, so the icon goes under its Icon
					// node at 0.6 scale.
					GameObject landIcon = Instantiate (prefab_UILand [i], unlockpanel.GetChild (unlockpanel.childCount - 1).Find ("Icon")) as GameObject;
					landIcon.transform.localScale = Vector3.one * 0.6f;
					landIcon.transform.localPosition = Vector3.zero;
				}
			}
		}
		ISFSObject reward = land.reward;
		string[] keys = reward.GetKeys ();
		string key = string.Empty;
		int id = 0;
		Sprite s1 = null;
		BaseLanguageAdapter adapter1 = null;
		for (int j = 0; j < keys.Length; j++) {
			key = keys [j];
			// Materials and gems are skipped. Any other key is read as an int, but only spell,
			// unit and hero keys add an entry.
			if (key.Equals (ResourceType.materials.ToString ()) || key.Equals (ResourceType.gems.ToString ())) {
				continue;
			}
			id = reward.GetInt (key);
			if (key.Equals (ResourceType.spell.ToString ())) {
				// Spells use id times 100 for both the building sprite and the name, e.g. id 7
				// looks up "700".
				s1 = HQUnlockAtlas.getBuildingSprite ((id * 100).ToString ());
				adapter1 = UnitNameResolver.resolve (id * 100);
				spawnBlackFortressItemIcon (s1, adapter1);
			} else if (key.Equals (ResourceType.unit.ToString ())) {
                // Units take their name from id times 100 but their head sprite from the plain id.
                adapter1 = UnitNameResolver.resolve(id * 100);
				s1 = HQUnlockAtlas.getHeadSprite (id);
				spawnBlackFortressItemIcon (s1, adapter1);
			} else if (key.Equals (ResourceType.hero.ToString ())) {
				// Heroes use the plain id for both the head sprite and the name.
				s1 = HQUnlockAtlas.getHeadSprite (id);
                adapter1 = HeroNameResolver.resolve (id);
				spawnBlackFortressItemIcon (s1, adapter1);
			}
		}
	}

	/// <summary>
	/// The entry is named by the child count after it is added. Its Icon node gets a new Image
	/// holding the sprite, with aspect kept and scale 0.95. adapter.getText is called without a
	/// check, so a null adapter throws.
	/// </summary>
	private void spawnBlackFortressItemIcon(Sprite sprite, BaseLanguageAdapter adapter)
	{
		GameObject reward = Instantiate (prefab_unlockBlackFortress, unlockpanel) as GameObject;
		reward.transform.localScale = Vector3.one;
		reward.transform.localPosition = Vector3.zero;
		reward.name = unlockpanel.childCount.ToString();
		reward.transform.Find ("Name").GetComponent<Text> ().text = adapter.getText(); 
		reward.transform.Find ("Icon").gameObject.AddComponent<Image> ().sprite = sprite;
		reward.transform.Find ("Icon").gameObject.GetComponent<Image> ().preserveAspect = true; 
		reward.transform.Find ("Icon").localScale = Vector3.one * 0.95f;
	}

	protected override void handleClick()
	{
		// The guard matches RaidButton's, but this button is not hidden before the delayed call.
		if (!WorldMapSceneController.instance.checkLandIsScoutOrInBattle ()) {
			if (UnitManager.instance.isHaveUnitToRaid()) {
				CloudCoverController.show0 (CloudCoverController.Anims.cover);
				Invoke ("raid", 1f);
			} else {
				new NotEnoughTroopNotificationAdapter ().show ();
			}
		}
	}

	private void raid()
	{
		if (land == null) {
			
		} else {
			// Marks the land in battle, sends the server scout request, then builds the battle
			// data locally and moves to battle with the same id, type and reward.
			land.setState (LandState.InBattle);
			GlobalService.battleScout (land.id, land.type);
			ISFSObject battleData = RuntimeCenterData.createBattleDataForBlackFortress (land.id, land.reward, land.landData);
			WorldMapSceneController.instance.moveToBattle (battleData);
		}
	}
}
