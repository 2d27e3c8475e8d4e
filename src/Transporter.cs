/*
 * Flies a clickable sprite between the sky and a landing spot. moveStart brings it in from the
 * upper left down to the anchor, and moveEnd sends it toward the top-right corner of the screen
 * and then parks it off-screen. Both moves run through the MoveObject coroutine: during flight the
 * balloon and collider are hidden, and on arrival it shows the balloon, plays Idle and turns the
 * collider back on. Because OnDisable stops every coroutine, started/completed flags record an
 * unfinished move so OnEnable can resume it. Subclasses react to clicks through OnPointerClick and
 * to arrival through moveEndComplete.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class Transporter : MonoBehaviour, IPointerClickHandler {
	public float speed_COME = 1.8f;
	public float speed_GO = 1.2f;
	public Transform anchor;
	public Transform myTransform;
	public Transform LandAnchor;
	public Vector3 anchorLeft;
	public Animator animator;
	public BoxCollider2D boxCollider;
	public SpriteRenderer balloon;
	public float offset;
	/// <summary>
	/// Target of the current flight, kept as a field so continueStart can resume toward the same
	/// landing point after the object is re-enabled.
	/// </summary>
	Vector3 end;

	bool isActiveInHierarchy;
	bool isCompletedStart;
	bool isCompletedEnd;
	bool isStartMoveEnd;
	bool isStartMoveStart;

	void Awake () {
		// Parks the object far to the left, out of view, until moveStart places it.
		myTransform.position = new Vector3 (-999, 10.5f, 1.0f);
	}

	protected virtual void OnEnable () {
		isActiveInHierarchy = true;
		if (isStartMoveStart && !isCompletedStart) continueStart ();
		if (isStartMoveEnd && !isCompletedEnd) continueEnd ();
	}

	protected virtual void OnDisable () {
		isActiveInHierarchy = false;
		StopAllCoroutines ();
	}

	public void moveStart () {
		isCompletedStart = false;
		isStartMoveEnd = false;
		isStartMoveStart = true;

		isStartMoveEnd = false;
		isCompletedEnd = false;
		// The landing point sits below the anchor by LandAnchor's local height, and the flight
		// starts 10 units left of the anchor at height 10.5.
		var offset = LandAnchor.localPosition.y;
		end = new Vector3 (anchor.position.x , anchor.position.y - offset, 1.0f);
		var start = new Vector3 (anchor.position.x - 10, 10.5f, 1.0f);
		myTransform.position = start;
		balloon.gameObject.SetActive (false);
		animator.Play ("Fly");
		showBoxCollider (false);
		// Cancels any flight still running, such as a departure, before the arrival begins.
		StopAllCoroutines ();
		// While the object is inactive, only the flags and the start position are set, and
		// OnEnable later resumes the flight through continueStart.
		if (isActiveInHierarchy) StartCoroutine (MoveObject (start, end, speed_COME));
	}

	public virtual void moveEndComplete () {
	}

	private void continueStart () {
		isCompletedStart = false;
		balloon.gameObject.SetActive (false);
		animator.Play ("Fly");
		showBoxCollider (false);
		if (isActiveInHierarchy) StartCoroutine (MoveObject (myTransform.position, end, speed_COME));
	}

	IEnumerator MoveObject (Vector3 startPos, Vector3 endPos, float speed, bool blnEnd = false) {
		// Progress t runs from 0 to 1 over distance/speed seconds; for example, 9 units at
		// speed_COME 1.8 takes 5 s, so rate is 0.2 per second.
		float t = 0f, overtime = Vector3.Distance (startPos, endPos) / speed, rate = 1f / overtime;
		while (t < 1f) {
			yield return null;
			t += Time.deltaTime * rate;
			myTransform.position = Vector3.Lerp (startPos, endPos, t);
		}
		// Snaps exactly onto the target, because the last frame's step usually carries t past 1.
		myTransform.position = endPos;

		moveEndComplete ();
		balloon.gameObject.SetActive (true);
		animator.Play ("Idle");
		showBoxCollider (true);
		// After a departure, the object stays visible and idle at the corner for 2 s before it is
		// parked off-screen again.
		if (blnEnd) {
			isCompletedEnd = true;
			yield return new WaitForSeconds (2f);
			myTransform.position = new Vector3 (-999, 10.5f, 1.0f);
		} else {
			isCompletedStart = true;
		}
	}

	public void moveEnd () {
		isStartMoveEnd = true;
		isCompletedEnd = false;
		isStartMoveStart = false;
		StopAllCoroutines ();
		var m_Transform = myTransform;
		var start = m_Transform.position;

		// The departure target is the top-right corner of the camera view, raised by the
		// collider's height.
		end = Camera.main.ScreenToWorldPoint (new Vector3 (Camera.main.pixelWidth, Camera.main.pixelHeight, Camera.main.nearClipPlane));
		end.y += boxCollider.size.y;

		balloon.gameObject.SetActive (false);
		showBoxCollider (false);
		animator.Play ("Fly");

		if (isActiveInHierarchy) StartCoroutine (MoveObject (start, end, speed_GO, true));
	}

	private void continueEnd () {
		isCompletedEnd = false;
		// Works out the same corner target as moveEnd, but through MainCamera's camera instead of
		// Camera.main.
		end = MainCamera.getIns ().myCam.ScreenToWorldPoint (new Vector3 (MainCamera.getIns ().myCam.pixelWidth, MainCamera.getIns ().myCam.pixelHeight, MainCamera.getIns ().myCam.nearClipPlane));
		end.y += boxCollider.size.y;
		balloon.gameObject.SetActive (false);
		showBoxCollider (false);
		animator.Play ("Fly");
		if (isActiveInHierarchy) StartCoroutine (MoveObject (myTransform.position, end, speed_GO, true));
	}

	public void setSprite2Balloon (Sprite sprite) {
		balloon.sprite = sprite;
	}

	public void showBoxCollider (bool enable) {
		boxCollider.enabled = enable;
	}

	public virtual void OnPointerClick (PointerEventData eventData) {
	}

}
