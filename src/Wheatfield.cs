using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Wheat field view. The wheat grows with the time since the last harvest ("bc"): small, medium
/// after five minutes, larger (ripe, balloon shown) after ten; a tap on a ripe field harvests
/// unless the food storage is full.
/// </summary>
public class Wheatfield : Building {
	public enum LifeCycle {
		Small,
		Medium,
		Larger
	}

	public Transform Balloon;
	public Transform FullFoodBalloon;
	/// <summary> Wheat of each life cycle, in LifeCycle order. </summary>
	public GameObject[] wheats = new GameObject[0];

	const int TEN_MINUTE = 10 * 60 * 1000;
	const int FIVE_MINUTE = 5 * 60 * 1000;

	LifeCycle lifeCycle {
		get {
			long stillTime = GameUtils.getCurrentTimeJava () - new SFSBuilding (buildingV2.data).collectTime;
			if (stillTime >= TEN_MINUTE) {
				return LifeCycle.Larger;
			}
			return stillTime >= FIVE_MINUTE ? LifeCycle.Medium : LifeCycle.Small;
		}
	}

	bool isFullFood {
		get { return UserController.getUserFood (SmartFoxConnection.getMe ()) >= UserController.getUserFoodQuota (SmartFoxConnection.getMe ()); }
	}

	/// <summary> Regrows the wheat now and every minute. </summary>
	public void checkInterval () {
		InvokeRepeating ("updateWheat", 0f, 60f);
	}

	public void stopCheckInterval () {
		CancelInvoke ("updateWheat");
		showBalloon (false);
	}

	void updateWheat () {
		updateWheats (lifeCycle, level);
		showFullFood (isFullFood);
		showBalloon (lifeCycle == LifeCycle.Larger);
	}

	public void onServerCollectFood () {
		updateWheat ();
	}

	public void updateWheats (LifeCycle lifeCycle, int level) {
		for (int i = 0; i < wheats.Length; i++) {
			wheats [i].SetActive (i == (int)lifeCycle);
		}
	}

	public void showBalloon (bool enable) {
		Balloon.gameObject.SetActive (enable);
	}

	public void showFullFood (bool isFull) {
		FullFoodBalloon.gameObject.SetActive (isFull);
	}

	public void playAnimCollect () {
		playAnim ("Collect");
	}

	public override void OnPointerClick (PointerEventData eventData) {
		base.OnPointerClick (eventData);
		if (buildingV2.level <= 0 && buildingV2.buildingState == BuildingState.NORMAL) {
			if (controller.isSendingCommand2Server ()) {
				new BuildingSlowMessageTracking ().tracking ();
			} else {
				BuildingUpgradeDialog.static_Show (new WheatFieldUpgradeDialogAdapter (buildingV2), OverlayCanvasController.getIns ().transform);
			}
		} else if (buildingV2.buildingState == BuildingState.NORMAL && lifeCycle == LifeCycle.Larger && !isFullFood) {
			SoundEffectController.spawn0 (SoundType.Coin_Spawn, false);
			playAnimCollect ();
			controller.clientCollectFood (id);
		} else {
			if (lifeCycle == LifeCycle.Larger && isFullFood) {
				new FoodStorageFullNotificationAdapter ().show ();
			}
			controller.selectedGameObject = this;
			SelectedBuildingName.getIns ().show (this.gameObject, this.buildingV2);
			MenuSelectedBuilding.static_show (buildingV2.myTransform, new WheatFieldMenuAdapter (buildingV2), false);
		}
	}
}
