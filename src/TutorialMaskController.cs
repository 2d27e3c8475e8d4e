/*
 * Places a clickable highlight over a world collider or a UI rect and raises onOverlayButtonClick
 * when it is clicked. Each overlayFor call first runs cleanFollows, which drops the earlier target
 * and all listeners, so callers must add their listener afterwards. Update re-reads the target
 * every frame, keeping the button and its pointer aligned while cameras or layouts move.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

[ExecuteInEditMode]
[DisallowMultipleComponent]
public class TutorialMaskController : MonoBehaviour {

	// [英文之旅]  fields
	// [start]
	public readonly OnOverlayButtonClick onOverlayButtonClick = new OnOverlayButtonClick();
	public class OnOverlayButtonClick : UnityEvent { }
	// [end]

	// [英文之旅]  fields
	// [start]
	[SerializeField] BoxCollider2D followingBoxCollider2D;
	[SerializeField] RectTransform followingRectTransform;
	[SerializeField] Camera followingCamera;
	[SerializeField] RectTransform overlayButtonTransform;
	[SerializeField] Button overlayButton;
	[SerializeField] RectTransform indexTransform;
	[SerializeField] Image overlayRaycastImage;
	public object attachedParam;
	// [end]

	// [英文之旅]定义枚举
	// [start]
	public enum IndexPosition{
		Top = 180,
		Left = 90,
		Right = -90,
		Bottom = 0,
		Angle135 = 135
	}
	[SerializeField] IndexPosition indexPosition = IndexPosition.Top;
	// [end]


	// [方法]
	// [x-code-block-start]
	void Start(){
		overlayButton.onClick.AddListener(() => {
			onOverlayButtonClick.Invoke();
		});
	}

	public void cleanFollows() {
		followingBoxCollider2D = null;
		followingCamera = null;
		followingRectTransform = null;
		onOverlayButtonClick.RemoveAllListeners();
		// Turning off raycastTarget and deactivating the object keeps the idle overlay from
		// catching clicks; attachedParam is left unchanged.
		overlayRaycastImage.raycastTarget = false;
		gameObject.SetActive(false);
	}
	public void overlayFor(BoxCollider2D boxCollider2D, Camera camera, IndexPosition indexPosition = IndexPosition.Top) {
		cleanFollows();
		followingBoxCollider2D = boxCollider2D;
		followingCamera = camera;
		overlayRaycastImage.raycastTarget = true;
		gameObject.SetActive(true);
		indexTransform.localRotation = Quaternion.Euler(0, 0, (int)indexPosition);
	}
	public void overlayFor(RectTransform rectTransform, IndexPosition indexPosition = IndexPosition.Top) {
		cleanFollows();
		followingRectTransform = rectTransform;
		overlayRaycastImage.raycastTarget = true;
		gameObject.SetActive(true);
		indexTransform.localRotation = Quaternion.Euler(0, 0, (int)indexPosition);
	}

	void Update() {
		if (followingBoxCollider2D != null && followingCamera != null && overlayButtonTransform != null) {
			var overlayButtonMinPosition = followingCamera.WorldToScreenPoint(followingBoxCollider2D.bounds.min);
			var overlayButtonMaxPosition = followingCamera.WorldToScreenPoint(followingBoxCollider2D.bounds.max);
			// Uses half the projected span: bounds covering screen x 100 to 300 and y 50 to 150
			// give a sizeDelta of 100 by 50, and the z part is dropped in the Vector2 conversion.
			overlayButtonTransform.sizeDelta = (overlayButtonMaxPosition - overlayButtonMinPosition) / 2;
			var overlayButtonCenterPosition = followingCamera.WorldToScreenPoint(followingBoxCollider2D.bounds.center);
			overlayButtonTransform.position = overlayButtonCenterPosition;
		} else if (followingRectTransform != null && overlayButtonTransform != null) {
			overlayButtonTransform.position = followingRectTransform.position;
			overlayButtonTransform.sizeDelta = new Vector2(followingRectTransform.rect.width, followingRectTransform.rect.height);
		}
		if (indexTransform != null && overlayButtonTransform != null) {
			// The pointer takes the button's position; its direction comes from rotation alone.
			indexTransform.position = overlayButtonTransform.position;
		}
	}
	// [x-code-block-end]
}
