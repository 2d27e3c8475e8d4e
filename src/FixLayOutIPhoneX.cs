/*
 * Insets a RectTransform's left and right edges by 55 units on iPhone X, and reapplies this
 * whenever the device orientation changes.
 */
using UnityEngine;

public class FixLayOutIPhoneX : MonoBehaviour {
	public RectTransform rect;
	private DeviceOrientation cur;

	private float minX = -1;
	private float maxX = -1;
	void OnEnable(){
		// -1 means not yet recorded, so the insets always start from the offsets captured on first
		// enable and don't pile up on later calls.
		if (minX == -1) {
			minX = rect.offsetMin.x;
			maxX = rect.offsetMax.x;
		}
		this.orienationChange ();
	}

	void Update()
	{
		if (Input.deviceOrientation != this.cur)
		{
			this.orienationChange ();
			this.cur = Input.deviceOrientation;
		}
	}

	protected void orienationChange(){
		if (IOSKeychain.getIns ()._isIphoneX ()) {
			rect.offsetMax = new Vector2 (maxX - 55, rect.offsetMax.y);
			rect.offsetMin = new Vector2 (minX + 55, rect.offsetMin.y);
		}
	}
}
