/*
 * Keeps a timer slider over this object while the user's spell builder is busy. Start subscribes
 * to spell and remaining-time messages and begins loading the slider prefab. Once the slider
 * exists, checkAndShow asks the server how long the current job has left. The matching reply sets
 * a local end time and turns the timer on, after which Update refreshes the slider each frame and
 * asks the server to finish the spell when time runs out. Finish, boost and cancel messages hide
 * the timer once the builder is free again.
 */
using UnityEngine;
using UnityEngine.Events;

[DisallowMultipleComponent]
public class SpellBuilderBehaviour : MonoBehaviour
{
    Transform _myTransform;
	string requestId;
	/// <summary>
	/// Local end time: the server's remaining time added to the local clock when the reply arrives.
	/// </summary>
	long clientEndTime = 0;
	bool allowRunTimer;
	long clientRemainTime;
	ResourceRequest resourceRequest;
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
	long defineUpTime { get { return MasterDataController.instance.spellDatas[sfsBuilder.spellId].upTime; } }


	void Start () {
		smartFoxConnection.sfsSpellUpgradeHandler.AddListener (handleSpellUpgradeMessage);
		smartFoxConnection.sfsSpellFinishHandler.AddListener (handleSpellFinishMessage);

		smartFoxConnection.sfsSpellBoostHandler.AddListener (handleSpellBoostMessage);
		smartFoxConnection.sfsSpellCancelHandler.AddListener (handleSpellCancelMessage);


		smartFoxConnection.sfsOtherGetRemainHandler.AddListener (handleGetRemainTimeMessage);

		resourceRequest = Resources.LoadAsync ("Prefabs/Buildings/Slider/Slider");
	}

	void OnDestroy() {
		smartFoxConnection.sfsSpellUpgradeHandler.RemoveListener (handleSpellUpgradeMessage);
		smartFoxConnection.sfsSpellFinishHandler.RemoveListener (handleSpellFinishMessage);

		smartFoxConnection.sfsSpellBoostHandler.RemoveListener (handleSpellBoostMessage);
		smartFoxConnection.sfsSpellCancelHandler.RemoveListener (handleSpellCancelMessage);

		smartFoxConnection.sfsOtherGetRemainHandler.RemoveListener (handleGetRemainTimeMessage);
	}

	void handleSpellUpgradeMessage(SpellMessage.Upgrade.OutputMessage outputMessage) {
		// Rechecks only once the slider exists; until then, onTimerSliderLoaded performs the same
		// check.
		if (timerSlider != null) {
			checkAndShow ();
		}
	}

	void handleSpellFinishMessage(SpellMessage.Finish.OutputMessage outputMessage) {
		if (sfsBuilder.isSpellBuilderAvailable) {
			turnOffTimer ();
		}

		// The completion notice shows for every finish message, whether or not the builder is now
		// free.
		new UpgradeUnitCompleteNotifycationAdapter (outputMessage.updatedSFSSpell).show ();
	}

	void handleSpellBoostMessage(SpellMessage.Boost.OutputMessage outputMessage) {
		if (sfsBuilder.isSpellBuilderAvailable) {
			turnOffTimer ();
		}

		new UpgradeUnitCompleteNotifycationAdapter (outputMessage.updatedSFSSpell).show ();
	}

	void handleSpellCancelMessage(SpellMessage.Cancel.OutputMessage outputMessage) {
		if (sfsBuilder.isSpellBuilderAvailable) {
			turnOffTimer ();
		}
	}

	void checkAndShow() {
		if (!sfsBuilder.isSpellBuilderAvailable) {
			long endTime = sfsBuilder.spell_finish_time;
			requestGetRemainTime (endTime);
		}
	}

	private void turnOffTimer() {
		if (timerSlider != null) {
			timerSlider.gameObject.SetActive(false);
		}
		allowRunTimer = false;
	}


	void requestGetRemainTime(long endTime) {
		// String concatenation appends "11" to the current time text. A newer request replaces
		// this id, so replies to older requests are ignored.
		requestId = GameUtils.getCurrentTimeJava ().ToString () + 11;
		OtherMessage.GetRemain.InputMessage inputMessage = OtherMessage.GetRemain.InputMessage.builder ()
			.withEndTime (endTime)
			.withRequestId (requestId)
			.build ();
		smartFoxConnection.sendRealMessage ("get_remain_time", inputMessage, false);
	}

	void handleGetRemainTimeMessage (OtherMessage.GetRemain.OutputMessage outputMessage) {
		// The unit builder behaviour listens on the same remaining-time handler, so this id check
		// drops replies that belong to it.
		if (outputMessage.requestId.Equals (requestId)) {
			allowRunTimer = true;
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
        go.name = "SpellBuilder";
		go.transform.SetParent (OverlayCanvasController.getIns ().transform, false);
		timerSlider = go.GetComponent<TimerSlider> ();
		go.SetActive (false);
		checkAndShow ();
	}

	void updateSlider() {
		clientRemainTime = clientEndTime - GameUtils.getCurrentTimeJava ();
		// Once the remaining time reaches zero or below, the timer stops and one finish request
		// goes out. The slider still gets this last update.
		allowRunTimer = clientRemainTime > 0;
		if (!allowRunTimer) {
			requestFinishSpellBuilder ();
		}

		if (timerSlider != null) {
			// Progress is elapsed time over total time: an upTime of 600 with 150 remaining gives
			// (600 - 150) / 600 = 0.75.
			float processValue = (float)(defineUpTime - clientRemainTime)/defineUpTime;
			timerSlider.setTimer (processValue, clientRemainTime);
			timerSlider.myTransform.position = MainCamera.cam.WorldToScreenPoint (myTransform.position);
			timerSlider.myTransform.SetAsFirstSibling ();
			// Scale is inverse to the camera's orthographic size: 1 at size 6.3 and 0.5 at size
			// 12.6.
			timerSlider.myTransform.localScale = Vector3.one/MainCamera.getIns().myCam.orthographicSize * 6.3F;
		}
	}

	void requestFinishSpellBuilder() {
		SpellMessage.Finish.InputMessage inputMessage = SpellMessage.Finish.InputMessage.builder().build();
		bool sent = smartFoxConnection.sendMessageInQueue("sf", inputMessage);
		if (!sent) {
			float retryAfter = Random.Range (0.5f, 2);
			// Invoke finds the method by its name, so renaming the method breaks the retry. Each
			// failed send waits 0.5 to 2 seconds and tries again.
			Invoke ("requestFinishSpellBuilder", retryAfter);
		}
	}
}
