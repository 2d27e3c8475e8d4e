/*
 * Shows a timer slider over this object while the user's unit builder is busy, and reports unit
 * results. Start subscribes to unit and remaining-time messages and loads the slider prefab; once
 * it is loaded, checkAndShow asks the server how long the current job has left. The matching reply
 * sets a local end time and starts the timer. Update then refreshes the slider each frame and asks
 * the server to finish the unit when time is up. Finish, boost and cancel hide the timer once the
 * builder is free, and instant, finish and boost show XP and a completion notice.
 */
using UnityEngine;
using UnityEngine.Events;

[DisallowMultipleComponent]
public class UnitBuilderBehaviour : MonoBehaviour
{
    Transform _myTransform;
	string requestId;
	long clientEndTime = 0;
	bool allowRunTimer;
	long clientRemainTime;
	/// <summary>
	/// Pending slider load, cleared after the slider is spawned so the slider is created only once.
	/// </summary>
	ResourceRequest resourceRequest;
	/// <summary>
	/// Null until the prefab loads. Remaining-time requests are sent only after this has been set.
	/// </summary>
	TimerSlider timerSlider;

	SmartFoxConnection smartFoxConnection { get { return SmartFoxConnection.getIns (); } }
	public Transform myTransform {
        get {
            if (_myTransform == null) {
                _myTransform = transform;
            }
            return _myTransform;
        }
    }
	SFSBuilder sfsBuilder { get { return smartFoxConnection.userBuilder;} }
	long defineUpTime { get { return MasterDataController.instance.unitDatas[sfsBuilder.unitId].upTime; } }


	void Start () {
		smartFoxConnection.sfsUnitInstantHandler.AddListener (handleUnitInstantMessage);
		smartFoxConnection.sfsUnitUpgradeHandler.AddListener (handleUnitUpgradeMessage);
		smartFoxConnection.sfsUnitFinishHandler.AddListener (handleUnitFinishMessage);

		smartFoxConnection.sfsUnitBoostHandler.AddListener (handleUnitBoostMessage);
		smartFoxConnection.sfsUnitCancelHandler.AddListener (handleUnitCancelMessage);


		smartFoxConnection.sfsOtherGetRemainHandler.AddListener (handleGetRemainTimeMessage);

		resourceRequest = Resources.LoadAsync ("Prefabs/Buildings/Slider/Slider");
	}

	void OnDestroy() {
		smartFoxConnection.sfsUnitInstantHandler.RemoveListener (handleUnitInstantMessage);
		smartFoxConnection.sfsUnitUpgradeHandler.RemoveListener (handleUnitUpgradeMessage);
		smartFoxConnection.sfsUnitFinishHandler.RemoveListener (handleUnitFinishMessage);


		smartFoxConnection.sfsUnitBoostHandler.RemoveListener (handleUnitBoostMessage);
		smartFoxConnection.sfsUnitCancelHandler.RemoveListener (handleUnitCancelMessage);

		smartFoxConnection.sfsOtherGetRemainHandler.RemoveListener (handleGetRemainTimeMessage);
	}

	/// <summary>
	/// An instant upgrade leaves the timer alone; it only shows the gained XP flying from this
	/// object and the completion notice.
	/// </summary>
	void handleUnitInstantMessage(UnitMessage.Instant.OutputMessage outputMessage) {
		HomeSceneController.instance.showFlyableXP (outputMessage.moreXP, myTransform, false);
		new UpgradeUnitCompleteNotifycationAdapter (outputMessage.updatedSFSUnit).show ();
	}

	void handleUnitUpgradeMessage(UnitMessage.Upgrade.OutputMessage outputMessage) {
		// With no slider yet there is nothing to show; onTimerSliderLoaded runs the same check
		// once the slider exists.
		if (timerSlider != null) {
			checkAndShow ();
		}
	}

	void handleUnitFinishMessage(UnitMessage.Finish.OutputMessage outputMessage) {
		if (sfsBuilder.isUnitBuilderAvailable) {
			turnOffTimer ();
		}
		HomeSceneController.instance.showFlyableXP (outputMessage.moreXP, myTransform, false);
		new UpgradeUnitCompleteNotifycationAdapter (outputMessage.updatedSFSUnit).show ();
	}

	void handleUnitBoostMessage(UnitMessage.Boost.OutputMessage outputMessage) {
		if (sfsBuilder.isUnitBuilderAvailable) {
			turnOffTimer ();
		}
		HomeSceneController.instance.showFlyableXP (outputMessage.moreXP, myTransform, false);
		new UpgradeUnitCompleteNotifycationAdapter (outputMessage.updatedSFSUnit).show ();
	}

	void handleUnitCancelMessage(UnitMessage.Cancel.OutputMessage outputMessage) {
		if (sfsBuilder.isUnitBuilderAvailable) {
			turnOffTimer ();
		}
	}

	void checkAndShow() {
		// This version tests the builder's busy flag. When it is set, the unit job's finish time
		// is sent to the server to get the time left.
		if (sfsBuilder.isUnitBuilderBusy) {
			long endTime = sfsBuilder.unit_finish_time;
			requestGetRemainTime (endTime);
		}
	}

	private void turnOffTimer() {
		if (timerSlider!=null) {
			timerSlider.gameObject.SetActive(false);
		}
		allowRunTimer = false;
	}


	void requestGetRemainTime(long endTime) {
		// String concatenation appends "11" to the current time text. A newer request replaces the
		// id, so replies to older requests are ignored.
		requestId = GameUtils.getCurrentTimeJava ().ToString () + 11;
		OtherMessage.GetRemain.InputMessage inputMessage = OtherMessage.GetRemain.InputMessage.builder ()
			.withEndTime (endTime)
			.withRequestId (requestId)
			.build ();
		smartFoxConnection.sendRealMessage ("get_remain_time", inputMessage, false);
	}

	void handleGetRemainTimeMessage (OtherMessage.GetRemain.OutputMessage outputMessage) {
		// The spell builder behaviour shares this remaining-time handler, so the id tells which
		// replies belong here.
		if (outputMessage.requestId.Equals (requestId)) {
			allowRunTimer = true;
			// Turns the server's remaining time into a local end time: 300 left at local time 1000
			// gives 1300. Later ticks then only need the local clock.
			clientEndTime = outputMessage.remainTime + GameUtils.getCurrentTimeJava ();
			timerSlider.gameObject.SetActive (true);
		}
	}

	void Update () {
		if (resourceRequest != null && resourceRequest.isDone) {
			var loadedAsset = resourceRequest.asset as GameObject;
			onTimerSliderLoaded (loadedAsset);
			resourceRequest = null;
		}

		if (allowRunTimer) {
			updateSlider ();
		}
	}

	void onTimerSliderLoaded(GameObject prefab) {
		GameObject go = Object.Instantiate (prefab) as GameObject;
		go.transform.SetParent (OverlayCanvasController.getIns ().transform, false);
		timerSlider = go.GetComponent<TimerSlider> ();
		go.SetActive (false);
		checkAndShow ();
	}

	void updateSlider() {
		clientRemainTime = clientEndTime - GameUtils.getCurrentTimeJava ();
		// At zero or below the timer stops and a single finish request is sent. The slider is
		// still updated this frame.
		allowRunTimer = clientRemainTime > 0;
		if (!allowRunTimer) {
			requestFinishUnitBuilder ();
		}

		if (timerSlider != null) {
			// Elapsed time over total time: an upTime of 600 with 150 left gives (600 - 150) / 600
			// = 0.75. The total is read from the unit data for the builder's current unit id.
			float processValue = (float)(defineUpTime - clientRemainTime)/defineUpTime;
			timerSlider.setTimer (processValue, clientRemainTime);
			timerSlider.myTransform.position = MainCamera.cam.WorldToScreenPoint (myTransform.position);
			timerSlider.myTransform.SetAsFirstSibling ();
			// Scale is inverse to the camera's orthographic size: 1 at size 6.3 and 0.5 at size
			// 12.6.
			timerSlider.myTransform.localScale = Vector3.one/MainCamera.getIns().myCam.orthographicSize * 6.3F;
		}
	}

	void requestFinishUnitBuilder() {
		UnitMessage.Finish.InputMessage inputMessage = UnitMessage.Finish.InputMessage.builder().build();
		bool sent = smartFoxConnection.sendMessageInQueue("uf", inputMessage);
		if (!sent) {
			float retryAfter = Random.Range (0.5f, 2);
			// Invoke looks up the method by name, so a rename breaks the retry. Each failed send
			// retries after a random 0.5 to 2 seconds.
			Invoke ("requestFinishUnitBuilder", retryAfter);
		}
	}
}
