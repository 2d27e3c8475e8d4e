/*
 * Keeps a UI element over a world object or point by projecting it through a camera into the
 * parent RectTransform each frame, and scales it with the camera's orthographic size. Following a
 * transform takes priority over following a point. Setting followPoint turns point mode on, and
 * calling follow turns it off.
 */
using UnityEngine;

[DisallowMultipleComponent]
[ExecuteInEditMode]
public class UIFollowWorldObject : MonoBehaviour {

	Transform _mTransform;
	public Transform mTransform {
		get {
			if (_mTransform == null) {
				_mTransform = transform;
			}
			return _mTransform;
		}
	}

	[SerializeField]
	private Camera followingCamera;
    [SerializeField]
    private Transform followingTransform;

    private bool isFollowPoint = false;
    private Vector3 _followPoint;
    [SerializeField]
    public Vector3 followPoint {
        set {
            isFollowPoint = true;
            _followPoint = value;
        }
    }


    /// <summary>
    /// Calls Update right away so the element is placed correctly before the next frame.
    /// </summary>
    public void follow(Camera followingCamera, Transform followingTransform) {
        isFollowPoint = false;
        this.followingCamera = followingCamera;
        this.followingTransform = followingTransform;
        Update();
    }

    [SerializeField]
	private float scaleWithOrthographicSize = 8.3f;

	public RectTransform parentRect {
		get {
			return mTransform.parent.GetComponent<RectTransform> ();
		}
	}

	// Update is called once per frame
	void Update () {

		if (followingCamera != null && followingTransform != null) {
            // Converts world space to screen space, then screen space to the parent's local space.
            // The null camera argument suits a screen space overlay canvas.
            Vector3 screenPoint = followingCamera.WorldToScreenPoint(followingTransform.position);

            Vector2 anchoredPosition;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(parentRect, screenPoint, null, out anchoredPosition);

            mTransform.localPosition = anchoredPosition;
            // Scale is inversely proportional to zoom: with the default 8.3, an orthographic size
            // of 8.3 gives scale 1 and a size of 4.15 gives scale 2.
            mTransform.localScale = (Vector3.one / followingCamera.orthographicSize) * scaleWithOrthographicSize;
        } else if (isFollowPoint && followingCamera != null) {
            Vector3 screenPoint = followingCamera.WorldToScreenPoint(_followPoint);

            Vector2 anchoredPosition;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(parentRect, screenPoint, null, out anchoredPosition);

            mTransform.localPosition = anchoredPosition;
            mTransform.localScale = (Vector3.one / followingCamera.orthographicSize) * scaleWithOrthographicSize;
        }



    }
}
