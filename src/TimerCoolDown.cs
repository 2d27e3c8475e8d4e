/*
 * Shows a text countdown for account-wide timers: shield, ticket, reinforcement, boost reward and
 * builder. initNetworking must run first so the extension listener is registered. startTimer then
 * asks the server for the remaining time, keyed by the timer type's name. The get_remain_time
 * reply builds the matching RisingTimer from now to now plus the remaining time, and Update ticks
 * it and refreshes the text each frame. When the timer finishes, it is dropped, a placeholder text
 * is shown and the component can be started again.
 */
using System;

using UnityEngine.UI;

using UnityEngine;
using Sfs2X;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Core;

public class TimerCoolDown : MonoBehaviour {

	public Text remainTimeText;

	public Transform myTransform;

	private RisingTimer timer;

	private SmartFox sfs;

	/// <summary>
	/// Holds the timer type's name; replies with any other request id are ignored, so each instance
	/// reacts only to its own type.
	/// </summary>
	public string requestId;

	private long buildtime;

	private bool _isStarted;

	private TimerType _timerType;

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
			// The end time is measured on the local clock: remain_time 30000 at local time 1000000
			// runs the timer to 1030000.
			long totalTime = currentTime + remainTime;

			if (!String.IsNullOrEmpty (this.requestId) && this.requestId.Equals (requestId)) {
				if (this.timerType == TimerType.ShieldTimer) {
					this.timer = new ShieldTimer (currentTime, totalTime);
				}
				else if (this.timerType == TimerType.TicketTimer) {
					this.timer = new TicketTimer (currentTime, totalTime);
				}
				else if (this.timerType == TimerType.AutoReinforceUnitTimer) {
					this.timer = new AutoReinforceUnitTimer (currentTime, totalTime);
				}
				else if (this.timerType == TimerType.BoostRewardTimer) {
					this.timer = new BoostRewardTimer (currentTime, totalTime);
				}
				else if (this.timerType == TimerType.BuilderTimer) {
					this.timer = new BuilderTimer (currentTime, totalTime);
				}

				// A type not listed above leaves timer null, so only the text is cleared and
				// nothing counts down.
				this.remainTimeText.text = string.Empty;
			}
		}
	}

	void Update () {
		if (timer == null) {
			return;			
		}

		if (this.timer.isFinished) {
			this.timer = null;
            this.remainTimeText.text = string.Empty;
			this.gameObject.SetActive(true);
            this.remainTimeText.text = new NoneLanguage().getText();
			this._isStarted = false;
		}
		else {
			this.timer.updateMe ();
			this.updateUI ();
		}
	}

	void OnDestroy () {
		if (this.sfs != null) {
			this.sfs.RemoveEventListener (SFSEvent.EXTENSION_RESPONSE, this.onExtensionResponse);
		}
	}

	private void updateUI () {
		// Adds one second before formatting, so 4.3 s remaining is formatted as 5.3 s.
		this.remainTimeText.text = GameUtils.formatCountDown (this.timer.remainTimeInSecond + 1f);
	}

	public void forceFinish () {
		if (this.timer != null) {
			this.timer.forceFinish ();
		}
		else {
			Debug.LogErrorFormat ("Error");
		}
	}

	public void startTimer (long serverEndTime, TimerType timerType) {
		// A second call while started only logs an error; cancel or a natural finish clears the
		// flag.
		if (this._isStarted == false) {
			this._isStarted = true;
			this._timerType = timerType;
			this.requestId = timerType.ToString ();
			this.remainTimeText.text = string.Empty;
			GlobalService.getRemainTime (this.requestId, serverEndTime);
			this.gameObject.SetActive (true);

		}
		else {
			Debug.LogErrorFormat ("Error");
		}
	}

	public void cancel () {
		if (this.timer != null) {
			this.timer.forceFinish ();
			this.timer = null;
			this.remainTimeText.text = string.Empty;
			this.gameObject.SetActive (false);
			this._isStarted = false;
		}
		else {
			this._isStarted = false;
			this.remainTimeText.text = string.Empty;
			this.gameObject.SetActive (false);
		}
	}
}
