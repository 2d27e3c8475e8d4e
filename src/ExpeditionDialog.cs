/*
 * Runs the expedition portal dialog. setData stores the land and fills the labels, including the
 * user's power stones and the per-level scout cost. clickOn picks an action from the clicked
 * object's name. A scout needs the required level, no land already scouting or in battle, and raid
 * troops; it then shows the cloud cover and calls doScout one second later.
 */
using System;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class ExpeditionDialog : BaseDialog {
	public Text text_TitlePower;
	public Text text_Loots;
	public Text text_Scout;
	public Text text_Note;
	public Text text_TotalPower;
	public Text text_ScoutCost;
	public Text text_ChangeButton;
	public GameObject go_ChangeButton;
	public Text text_Warning;

	public LandV2 land;

	private void OnEnable(){
		// OnEnable runs on every activation, so the warning is checked again each time the dialog
		// opens.
		text_Warning.gameObject.SetActive (!this.checkRequireLevel ());
		text_Warning.text = new RequiredLevelExpeditionLanguage ().getText ();
	}

	public void setData(LandV2 land){
        this.land = land;

		User me = SmartFoxConnection.getConnection().MySelf;
		int level = UserController.getUserLevel(me).GetInt("lv");

		// USER_LEVEL is keyed by the level as a string, so level 7 reads entry "7". Its
		// attack_cost is shown as the scout cost.
		ISFSObject userLevelObj = RuntimeCenterData.USER_LEVEL.GetSFSObject(level+"");

		text_TitlePower.text = new TitleExpeditionLanguage().getText();
		text_Loots.text = new LootsExpeditionLanguage().getText();
		text_Scout.text = new ScoutLanguage().getText();
		text_Note.text = new NoteExpeditionLanguage().getText();
		text_TotalPower.text = UserController.getUserPowerStone(me).ToString();
		text_ScoutCost.text = userLevelObj.GetInt("attack_cost").ToString();
		text_ChangeButton.text = new ChangeLanguage ().getText ();
		
		// The change button shows only when ChangeEnemyController allows a change for this land's
		// level and data.
		go_ChangeButton.SetActive(ChangeEnemyController.instance.canChangeEnemy(land.level, land.landData));
	}

	public void clickOn(GameObject go){
		if ("CloseButton".Equals (go.name)) {
			SoundEffectController.spawn0 (SoundType.Button2);
			this.closeDialog ();
		} else if ("ScoutButton".Equals (go.name)) {
			SoundEffectController.spawn0 (SoundType.Button);
			if (this.checkRequireLevel ()) {
				if (!WorldMapSceneController.instance.checkLandIsScoutOrInBattle()) {
					gameObject.SetActive (false);
					if (UnitManager.instance.isHaveUnitToRaid ()) {
						CloudCoverController.show0 (CloudCoverController.Anims.cover, null);
						// The one-second delay lets the cover animation play before the battle
						// scout is requested.
						Invoke ("doScout", 1f);
					} else {
						new NotEnoughTroopNotificationAdapter ().show ();
					}
				}
			} else {
				new SkyPirateRequireUserLevelAdapter ().show ();
			}
		} else if ("ChangeButton" .Equals(go.name)) {
			if (!WorldMapSceneController.instance.checkLandIsScoutOrInBattle()) {
				// The land is marked as sending before the request goes out. The button is hidden,
				// so the request cannot be repeated from this dialog.
				land.setState (LandState.SendingChangeEnemy);
				ChangeEnemyController.instance.sendChangeEnemyRequestToServer (land.id, land.type);
                go_ChangeButton.SetActive(false);
                closeDialog();
            }
		}
	}

	private void doScout(){
		// The battle type here is always ExpeditionPortal, whatever land.type holds.
		GlobalService.battleScout (land.id, (int)BattleType.ExpeditionPortal);
		closeDialog ();
	}

	private bool checkRequireLevel(){
		// The threshold comes from BattleConstant and is compared with
		// SmartFoxConnection.playerLevel, not with the "lv" value read in setData.
		int requireLevel = BattleConstant.getInt ("SkyPirate Require Lv");
		if (SmartFoxConnection.playerLevel >= requireLevel) {
			return true;
		}
		return false;
	}

}
