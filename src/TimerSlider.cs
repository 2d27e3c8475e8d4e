/*
 * Shows a progress bar with remaining time over a building while it upgrades, upgrades a hero,
 * spell or unit, or summons a rune. spawn creates the bar under the overlay canvas and registers
 * the reply listener. startTimer records the full duration for the chosen type, puts the building
 * into a waiting state and asks the server for the remaining time, keyed by building id. The
 * get_remain_time reply builds the matching RisingTimer and sets the building's state. Update then
 * ticks the timer, refreshes bar and text, destroys the bar once it finishes, and repositions it
 * every frame.
 */
using System.Collections.Generic;
using System;

using UnityEngine;
using UnityEngine.UI;
using System.Collections;

using Sfs2X;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Core;


public class TimerSlider : MonoBehaviour {

	public Text remainTimeText;

	public Slider slider;

	public Transform myTransform;

	private BuildingV2 building;

	private RisingTimer timer;

	private SmartFox sfs;

	private string requestId;

	private int buildingId;

	/// <summary>
	/// Full duration of the current job; the reply uses it to rebuild the start time, so the bar
	/// shows progress across the whole job, not just the remaining part.
	/// </summary>
	private int buildtime;

	private bool _isStarted;

	private TimerType _timerType;

	private Vector3 moveUpgradeBar;

	private const string PREFAB_PATH = "Prefabs/Buildings/Slider/Slider";

	public TimerType timerType {
		get {
			return this._timerType;
		}
	}

	public float remainTime {
		get {
			if (this.timer == null) {
				return 0;
			}
			return this.timer.remainTimeInSecond;
		}
	}

	public bool isFinished {
		get {
			if (this.timer == null) {
				return true;
			}
			return this.timer.isFinished;
		}
	}

	public void initNetworking () {
		if (this.sfs == null) {
			this.sfs = SmartFoxConnection.getConnection ();
			this.sfs.AddEventListener (SFSEvent.EXTENSION_RESPONSE, this.onExtensionResponse);
		}
		else {
		}
	}

	private void onExtensionResponse (BaseEvent e) {
		string cmd = (string)e.Params ["cmd"];
		
		ISFSObject obj = (ISFSObject)e.Params ["params"];
		if ("get_remain_time".Equals (cmd)) {
			long remainTime = obj.GetLong ("remain_time");
			string requestId = obj.GetUtfString ("request_id");

			long currentTime = GameUtils.getCurrentTimeJava ();
			long totalTime = currentTime + remainTime;

			// Example: buildtime 60000, remain_time 15000 and now 100000 give end 115000 and start
			// 55000, so the bar opens at 45000/60000 = 0.75.
			long startTime = totalTime - this.buildtime;

			if (this.requestId.Equals (requestId)) {
				// The building must match the cast: a hero timer needs a ForgeV2 and spell and
				// unit timers need an AcademyV2, or the cast throws.
				switch (timerType) {
					case TimerType.BuildingTimer:
						this.timer = new BuildingTimer (building, startTime, totalTime);
						this.building.setState (BuildingState.UpgradingBuilding);
						this.building.serverGetRemainTimeOK (this.building.id);
					break;
					case TimerType.HeroTimer:
						this.timer = new HeroTimer ((ForgeV2)this.building, startTime, totalTime);
						this.building.setState (BuildingState.UpgradingHero);
						break;
					case TimerType.SpellTimer:
						this.timer = new SpellTimer ((AcademyV2)this.building, startTime, totalTime);
						this.building.setState (BuildingState.UpgradingSpell);
						break;
					case TimerType.SummonRuneTimer:
						this.timer = new SummonRuneTimer (this.building, startTime, totalTime);
						this.building.setState (BuildingState.SummoningRune);
						break;
					case TimerType.UnitTimer:
						this.timer = new UnitTimer ((AcademyV2)this.building, startTime, totalTime);
						this.building.setState (BuildingState.UpgradingUnit);
					break;
				}
				this.slider.normalizedValue = 0;
				this.remainTimeText.text = string.Empty;
			}
		}
	}

	void Update () {
		if (timer != null) {
			// A finish found during a tick is acted on in the next frame, which clears the timer
			// and destroys the bar.
			if (this.timer.isFinished) {
				this.timer = null;
				GameObject.Destroy (this.gameObject);
			}
			else {
				this.timer.updateMe ();
				this.updateUI ();
			}
		}

		this.setPos ();
	}

	void OnDestroy () {
		if (this.sfs != null) {
			this.sfs.RemoveEventListener (SFSEvent.EXTENSION_RESPONSE, this.onExtensionResponse);
		}
	}

	private void updateUI () {
		this.slider.normalizedValue = this.timer.loadingPercent;
		this.remainTimeText.text = GameUtils.formatDateTime (this.timer.remainTimeInSecond + 1f, false);
	}

	/// <summary>
	/// Shows a progress already worked out by the caller; remainTime is in milliseconds.
	/// </summary>
	public void setTimer (float percent, long remainTime) {
		this.slider.normalizedValue = percent;
		// Uses the same one-second padding as updateUI: 4500 ms left formats as 5.5 s.
		this.remainTimeText.text = GameUtils.formatDateTime (remainTime / 1000f + 1f, false);
	}

	public void startTimer (long serverEndTime, int buildingId, BuildingV2 building, TimerType timerType) {
		if (this._isStarted == false) {
			this._timerType = timerType;
			this._isStarted = true;
			this.building = building;
			switch (timerType) {
				case TimerType.BuildingTimer:
					this.buildtime = building.buildTime;
					break;
				case TimerType.HeroTimer:
					this.buildtime = ((ForgeV2)building).evolTime;
					break;
				case TimerType.SpellTimer:
					this.buildtime = ((AcademyV2)building).upTime;
					break;
				case TimerType.SummonRuneTimer:
					// Building id 102 keeps its summon time on a StatueV2; any other id is cast to
					// DefStatueV2.
					if (buildingId == 102) {
						this.buildtime = ((StatueV2)building).summonTime;
					}
					else {
						this.buildtime = ((DefStatueV2)building).summonTime;
					}
					break;
				case TimerType.UnitTimer:
					this.buildtime = ((AcademyV2)building).upTime;
					break;
			}

			this.requestId = buildingId.ToString();
			this.slider.normalizedValue = 0;
			this.remainTimeText.text = string.Empty;
			// The building stays in this waiting state until the server reply replaces it with the
			// type-specific state.
			this.building.setState (BuildingState.GetUpgradingInterval);
			this.slider.gameObject.SetActive (true);
			this.setPos();
			GlobalService.getRemainTime (this.requestId, serverEndTime);

		}
		else {
			Debug.LogErrorFormat ("Error");
		}
	}

	public void forceFinish () {
		if (this.timer != null) {
			this.timer.forceFinish ();
		}
		else {
			Debug.LogErrorFormat ("Error");
		}
	}

	public void boost () {
		if (this.timer != null) {
			// forceFinish only sets the flag, so the type's finish step does not run. Clearing the
			// timer also keeps Update from destroying the bar before the fill effect plays.
			this.timer.forceFinish ();
			this.timer = null;
			this.StartCoroutine (this.playBoostFX ());
		}
		else {
		}
	}

	private IEnumerator playBoostFX () {
		// Fills by 0.1 per frame, clamped at 1; from 0.75 it takes three frames (0.85, 0.95, 1)
		// before the bar is destroyed.
		while (this.slider.normalizedValue < 1) {
			this.slider.normalizedValue += 0.1f;
			if (this.slider.normalizedValue > 1) {
				this.slider.normalizedValue = 1;
			}
			yield return null;
		}
		GameObject.Destroy (this.gameObject);
	}

	public void cancel () {
		if (this.timer != null) {
			this.timer.forceFinish ();
			this.timer = null;
			GameObject.Destroy (this.gameObject);
		}
		else {
		}
	}

	public void setPos () {
		if (building != null) {
			if (building.type == 10) {
				this.moveUpgradeBar = MidCamHomeScene.getIns ().myCam.WorldToScreenPoint (building.b.MenuAnchor.position);
				// Type 10 is placed with the MidCamHomeScene camera and dropped 40.4 units below
				// the anchor; other types use the main camera with no offset.
				this.myTransform.position = new Vector3 (this.moveUpgradeBar.x, (moveUpgradeBar.y - 40.4f), 0);
			}
			else {
				this.moveUpgradeBar = MainCamera.getIns ().myCam.WorldToScreenPoint (building.b.MenuAnchor.position);
				this.myTransform.position = new Vector3 (this.moveUpgradeBar.x, this.moveUpgradeBar.y, 0);
			}
			// Scale shrinks as the main camera zooms out: orthographic size 6.3 gives scale 1 and
			// 12.6 gives 0.5.
			this.myTransform.localScale = Vector3.one / MainCamera.getIns ().myCam.orthographicSize * 6.3f;
		}
	}

	public static TimerSlider spawn () {
		GameObject prefab = Resources.Load<GameObject> (PREFAB_PATH);
		GameObject go = (GameObject)GameObject.Instantiate (prefab, HomeSceneController.instance.overlayCanvas.transform);

		TimerSlider script = go.GetComponent<TimerSlider>();
		// Registering here makes sure the reply listener exists before startTimer is called on
		// this instance.
		script.initNetworking ();
		go.name = "Slider";

		return script;
	}
}
