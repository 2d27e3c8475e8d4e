/*
 * Runs the invasion dialog, which works like the expedition dialog with a different level key and
 * a defence button. The defence button follows the same steps as a scout: level check, busy-land
 * check, troop check, then cloud cover and doScout after one second. The reward helpers create
 * items under go_RewardContent from gold and food ranges scaled by a percent, and one item for
 * each gem or material id.
 */
using System;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class InvasionDialog : BaseDialog {
	public GameObject prefab_RewardItem;
	public GameObject go_RewardContent;
	[Header("Language")]
	public Text text_TitleInvasion;
	public Text text_NoteInvassion;
	public Text text_ChangeInvasion;
	public Text text_PrepareDefence;
	public Text text_ChangeButton;
	public GameObject go_ChangeButton;
	public Text text_Warning;

	public LandV2 land;

	private void OnEnable(){
		// The warning is shown when the player is below "Invasion Require Lv". This is checked
		// again on each activation.
		text_Warning.gameObject.SetActive (!this.checkRequireLevel ());
		text_Warning.text = new RequiredLevelInvasionLanguage ().getText ();
	}

	public void setData(LandV2 land){
        this.land = land;

        text_TitleInvasion.text = new TitleInvasion().getText();
		text_NoteInvassion.text = new NoteInvasion().getText();
		text_ChangeInvasion.text = new ChangeToGetLanguage().getText();
		text_PrepareDefence.text = new PrepareDefenceInvasion().getText();
		text_ChangeButton.text = new ChangeLanguage ().getText ();

		go_ChangeButton.SetActive(ChangeEnemyController.instance.canChangeEnemy(land.level, land.landData));
	}

	/// <summary>
	/// Each bound is scaled and then cast, which drops the fraction. Range {1000, 2000} at 0.5
	/// shows "500 - 1000", and 333.3 becomes 333. The array needs at least two entries.
	/// </summary>
	private void spawnGoldReward(int[] goldRange, float goldPercent){
		GameObject goldReward = Instantiate (prefab_RewardItem) as GameObject;
		// The item is parented through SetParentJob, and its scale is then reset to one so the
		// parent's scale does not change its size.
		new SetParentJob (goldReward.transform, go_RewardContent.transform, false, false).exe ();
		goldReward.transform.localScale = Vector3.one;

		int minGold = (int)(goldRange [0] * goldPercent);
		int maxGold = (int)(goldRange [1] * goldPercent);

		goldReward.transform.GetComponent<UnityEngine.UI.Image>().sprite = AtlasController.instance.uiAtlas.getSpriteByName("Coin-1");
		goldReward.transform.GetChild(0).GetComponent<Text>().text = minGold + " - " + maxGold;
	}

	/// <summary>
	/// Works like spawnGoldReward, but uses the bread sprite and the food range.
	/// </summary>
	private void spawnFoodReward(int[] foodRange, float foodPercent){
		GameObject goldReward = Instantiate (prefab_RewardItem) as GameObject;
		new SetParentJob (goldReward.transform, go_RewardContent.transform, false, false).exe ();
		goldReward.transform.localScale = Vector3.one;

		int minfood = (int)(foodRange [0] * foodPercent);
		int maxfood = (int)(foodRange [1] * foodPercent);

		goldReward.transform.GetComponent<UnityEngine.UI.Image>().sprite = AtlasController.instance.uiAtlas.getSpriteByName("Bread-1");
		goldReward.transform.GetChild(0).GetComponent<Text>().text = minfood + " - " + maxfood;
	}

	/// <summary>
	/// Creates one item per gem id and sets no text label. Each id is looked up in
	/// RuntimeCenterData.GEM under its string form. The sprite name is built from the entry's shape
	/// and color, for example "Diamond-" + shape + "-" + color, and is read from the rune atlas.
	/// </summary>
	private void spawnGemReward(int [] gems){
		foreach (int gem in gems) {
			GameObject goldReward = Instantiate (prefab_RewardItem) as GameObject;
			new SetParentJob (goldReward.transform, go_RewardContent.transform, false, false).exe ();
			goldReward.transform.localScale = Vector3.one;
            goldReward.transform.localPosition = Vector3.zero;


            ISFSObject gemInfo = RuntimeCenterData.GEM.GetSFSObject(gem+"");
			string shape = gemInfo.GetUtfString("shape");
			string color = gemInfo.GetUtfString("color");
			string gemSpriteName = "Diamond-"+shape+"-"+color;

			goldReward.transform.GetComponent<UnityEngine.UI.Image>().sprite = AtlasController.instance.runeAtlas.getSpriteByName(gemSpriteName);
		}
	}

	/// <summary>
	/// Here the parent is passed straight to Instantiate instead of using SetParentJob. Material id
	/// 12 maps to sprite "Material12" in the material atlas.
	/// </summary>
	private void spawnMaterial(int[] materials){
		foreach (int material in materials) {
			GameObject go = Instantiate (prefab_RewardItem, go_RewardContent.transform) as GameObject;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.zero;

            go.transform.GetComponent<UnityEngine.UI.Image>().sprite = AtlasController.instance.materialAtlas.getSpriteByName("Material"+material);
		}
	}

	public void clickOn(GameObject go){
		if ("CloseButton".Equals (go.name)) {
			SoundEffectController.spawn0 (SoundType.Button2);
			this.closeDialog ();
		} else if ("DefenceButton".Equals (go.name)) {
			SoundEffectController.spawn0 (SoundType.Button);
			// This is the same key and comparison that checkRequireLevel uses.
			int requireLevel = BattleConstant.getInt ("Invasion Require Lv");
			if(SmartFoxConnection.playerLevel >= requireLevel){
				if (!WorldMapSceneController.instance.checkLandIsScoutOrInBattle()) {
					gameObject.SetActive (false);
					if (UnitManager.instance.isHaveUnitToRaid ()) {
						CloudCoverController.show0 (CloudCoverController.Anims.cover, null);
						// "doScout" is called by name, so renaming the method breaks this delayed
						// call with no compile error.
						Invoke ("doScout", 1f);
					} else {
						new NotEnoughTroopNotificationAdapter ().show ();
					}
				}
			}else {
				new InvasionRequireUserLevelAdapter().show();
			}
		} else if ("ChangeButton" .Equals(go.name) && !WorldMapSceneController.instance.checkLandIsScoutOrInBattle()) {
			land.setState (LandState.SendingChangeEnemy);
			ChangeEnemyController.instance.sendChangeEnemyRequestToServer (land.id, land.type);
            go_ChangeButton.SetActive(false);
            closeDialog();
        }
	}

	public void  doScout(){
		// Unlike the other dialogs, this passes the land's own type as the battle type.
		GlobalService.battleScout (land.id, land.type);
		closeDialog ();
	}

	private bool checkRequireLevel(){
		int requireLevel = BattleConstant.getInt ("Invasion Require Lv");
		if (SmartFoxConnection.playerLevel >= requireLevel) {
			return true;
		}
		return false;
	}

}
