using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Market stall view. Gold is ready ten minutes after the last collect ("bc"); the balloon shows
/// it, and a tap then collects unless the gold storage is full.
/// </summary>
public class MarketStall : Building {
	public Transform Balloon;
	public Transform FullGoldBalloon;
	public SpriteRenderer stuff;
	public Sprite[] stuffSprites = new Sprite[0];

	const int TEN_MINUTE = 10 * 60 * 1000;

	bool isGoldReady {
		get { return GameUtils.getCurrentTimeJava () - new SFSBuilding (buildingV2.data).collectTime >= TEN_MINUTE; }
	}

	bool isFullGold {
		get { return UserController.getUserGold (SmartFoxConnection.getMe ()) >= UserController.getUserGoldQuota (SmartFoxConnection.getMe ()); }
	}

	/// <summary> Rechecks the balloon now and every minute. </summary>
	public void checkInterval () {
		InvokeRepeating ("updateBalloon", 0f, 60f);
	}

	public void stopCheckInterval () {
		CancelInvoke ("updateBalloon");
		showBalloon (false);
	}

	void updateBalloon () {
		showFullGoldBallon (isFullGold);
		showBalloon (isGoldReady);
	}

	public void onServerCollectGold () {
		changeRandomStuffSprite ();
		updateBalloon ();
	}

	public void showBalloon (bool enable) {
		Balloon.gameObject.SetActive (enable);
	}

	public void showFullGoldBallon (bool isFull) {
		FullGoldBalloon.gameObject.SetActive (isFull);
	}

	public void playAnimCollect () {
		playAnim ("Collect");
	}

	/// <summary> The goods on the counter change to a random set. </summary>
	public void changeRandomStuffSprite () {
		if (stuffSprites.Length > 0) {
			stuff.sprite = stuffSprites [Random.Range (0, stuffSprites.Length)];
		}
	}

	public override void OnPointerClick (PointerEventData eventData) {
		base.OnPointerClick (eventData);
		if (buildingV2.level <= 0 && buildingV2.buildingState == BuildingState.NORMAL) {
			if (controller.isSendingCommand2Server ()) {
				new BuildingSlowMessageTracking ().tracking ();
			} else {
				BuildingUpgradeDialog.static_Show (new MarketUpgradeDialogAdapter (buildingV2), OverlayCanvasController.getIns ().transform);
			}
		} else if (buildingV2.buildingState == BuildingState.NORMAL && isGoldReady && !isFullGold) {
			SoundEffectController.spawn0 (SoundType.Coin_Spawn);
			playAnimCollect ();
			controller.clientCollectGold (id);
		} else {
			if (isGoldReady && isFullGold) {
				new GoldStorageFullNotificationAdapter ().show ();
			}
			controller.selectedGameObject = this;
			SelectedBuildingName.getIns ().show (this.gameObject, this.buildingV2);
			MenuSelectedBuilding.static_show (buildingV2.myTransform, new MarketStallMenuAdapter (buildingV2), false);
		}
	}
}
