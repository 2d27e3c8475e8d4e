/*
 * Tracks progress between two timestamps from GameUtils.getCurrentTimeJava, in milliseconds, since
 * remainTimeInSecond divides by 1000. The owner must call updateMe repeatedly. Each call
 * recomputes elapsed time and progress, and the first time progress reaches 1 it marks the timer
 * finished and runs the virtual finished step and the optional action. A span of zero or less
 * finishes the timer inside the constructor, and progress then stays 0.
 */
using System;

using UnityEngine;

public class RisingTimer {

	protected long startTime;

	protected long finishTime;

	protected long currentTime;

	protected float currentInterval;

	protected float totalInterval;

	private bool _isFinished;

	private float _loadingPercent;

	private Action finishAction;

	public RisingTimer (long startTime, long finishTime) {
		this.finishTime = finishTime;
		this.startTime = startTime;
		this.totalInterval = this.finishTime - this.startTime;
		if (this.totalInterval <= 0) {
			this.finished ();
			this.forceFinish ();
			if (this.finishAction != null) {
				this.finishAction ();
			}
		}
	}

	public RisingTimer (long startTime, long finishTime, Action finishAction) {
		this.finishAction = finishAction;
		this.finishTime = finishTime;
		this.startTime = startTime;
		this.totalInterval = this.finishTime - this.startTime;
		if (this.totalInterval <= 0) {
			this.finished ();
			this.forceFinish ();
			if (this.finishAction != null) {
				this.finishAction ();
			}
		}
	}

	public float loadingPercent {
		get {
			return this._loadingPercent;
		}
	}

	public float remainTimeInSecond {
		get {
			return (this.totalInterval - this.currentInterval) / 1000f;
		}
	}

	public bool isFinished {
		get {
			return this._isFinished;
		}
	}

	public void updateMe () {

		if (this._isFinished == false) {
			this.currentTime = GameUtils.getCurrentTimeJava ();
			this.currentInterval = this.currentTime - startTime;

			// Example: start 1000, finish 11000 and now 6000 give 5000/10000 = 0.5, with
			// remainTimeInSecond at 5. On the finishing tick the value can go slightly past 1.
			this._loadingPercent = currentInterval / totalInterval;
			if (this._loadingPercent >= 1f) {
				this._isFinished = true;
				this.finished ();
				if (this.finishAction != null) {
					this.finishAction ();
				}
			}
		}
	}

	protected virtual void finished () {
	}

	/// <summary>
	/// Only sets the flag. Unlike a natural finish, neither finished nor the finish action runs,
	/// and updateMe stops updating progress.
	/// </summary>
	public void forceFinish () {
		this._isFinished = true;
	}

	public override string ToString () {
		return string.Format ("[RisingTimer]");
	}
}
