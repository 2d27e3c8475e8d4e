/*
 * Runs the ruins dialog. setData stores the land and fills the language labels. The scout button
 * needs no land already scouting or in battle and needs raid troops; it has no level check. It
 * hides the dialog, shows the cloud cover, and after one second doScout requests a scout with the
 * Ruins battle type.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class RuinsDialog : BaseDialog {
	public LandV2 land;
	[Header("Language")]
	public Text text_Title;
	public Text text_Note;
	public Text text_ChangeToGet;
	public Text text_Scout;


	public void setData(LandV2 land){
        this.land = land;

		text_Title.text = new TitleRuinsLanguage().getText();
		text_Note.text = new NoteRuinsLanguage().getText();
		text_ChangeToGet.text = new ChangeToGetLanguage().getText();
		text_Scout.text = new ScoutLanguage().getText();
	}

	public void clickOn(GameObject go){
		if ("CloseButton".Equals (go.name)) {
			SoundEffectController.spawn0 (SoundType.Button2);
			this.closeDialog ();
		} else if ("ScoutButton".Equals (go.name)) {
			SoundEffectController.spawn0 (SoundType.Button);
			if (!WorldMapSceneController.instance.checkLandIsScoutOrInBattle()) {
				gameObject.SetActive (false);
				// The dialog is hidden before the troop check, so it stays hidden when the
				// not-enough-troop notice is shown.
				if (UnitManager.instance.isHaveUnitToRaid ()) {
					CloudCoverController.show0 (CloudCoverController.Anims.cover, null);
					Invoke ("doScout", 1f);
				} else {
					new NotEnoughTroopNotificationAdapter ().show ();
				}
			}
		}
	}

	public void doScout(){
        // The battle type here is always Ruins, whatever land.type holds.
        GlobalService.battleScout (land.id, (int)BattleType.Ruins);
		this.closeDialog ();
	}

}
