using UnityEngine;

/*
 * File này chỉ dùng cho các loại FX đơn giản như GetPoint, Thử thách, ...
 * FX nào có logic phức tạp sẽ thuộc quản lí của những class khác.
 */
public class BaseFX : MonoBehaviour {
	[Header("GameDesign set trường này cẩn thận. Cho biết nó thuộc loại FX nào, dùng cho việc pooling.")]
	public FXType fxType;

	[Header("Dùng để optimize code.")]
	public Transform myTransform;
	public Animator animator;

	[HideInInspector]
	public Transform followTransform;

	[Header("Chỉ dùng cho object pooling.")]
	[SerializeField] bool available = true;//Behaviours kế thừa script này mà muốn dùng pooling thì dùng 2 method: obtain và release bên dưới.

	/// <summary>
	/// Marks the instance in use and reactivates it. A missing myTransform is only logged here, and
	/// UpdatePosition would then throw once something is followed.
	/// </summary>
	public void obtain() {
		gameObject.SetActive(true);
		available = false;

		if (myTransform == null) {
			Debug.LogErrorFormat("Tuấn set myTransform cho {0}", name);
		}
		if (animator == null) {
			Debug.LogErrorFormat("Tuấn set animator cho {0}", name);
		} else {
			animator.Play("Idle");
		}
	}

	public void UpdatePosition() {
		if (followTransform != null && !available) {
			myTransform.position = followTransform.position;
		}
	}

	/// <summary>
	/// Clearing followTransform stops a reused instance from tracking the target it had before.
	/// </summary>
	public void release() {
		available = true;
		gameObject.SetActive(false);
		followTransform = null;
	}

	public bool isAvailable() {
		return available;
	}
}
