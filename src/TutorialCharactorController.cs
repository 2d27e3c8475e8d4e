/*
 * Shows a tutorial character speaking a line. moveInAndTalk activates the object, sets the text on
 * two binders, picks a side and the blur, then plays an animation. hide deactivates the object,
 * and onAnimComplete relays Anim values to listeners.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

[ExecuteInEditMode]
[DisallowMultipleComponent]
public class TutorialCharactorController : MonoBehaviour {

	// [枚举]
	// [英文之旅]动画枚举
	// [start]
	public enum Anim {
		MoveIn,
		Talk,
		InIdle,
		MoveOut,
		OutIdle
	}
	// [end]

	// [英文之旅]序列化字段
	// [start]
	[SerializeField] Image blurImage;
	[SerializeField] Animator animator;
	[SerializeField] LanguageFileBinder contentText;
	[SerializeField] LanguageFileBinder layoutText;
	[SerializeField] Transform[] sideTransforms;
	// [end]

	// [事件监听]
	// [英文之旅]首先定义一个"动画完成"的事件
	// [start]
	public readonly OnAnimComplete onAnimComplete = new OnAnimComplete();
	public class OnAnimComplete : UnityEvent<Anim> {}
	// [end]

	// [英文之旅]分发事件
	// [start]
	void onAnimCompleted(Anim anim) {
		onAnimComplete.Invoke(anim);
	}
	// [end]

	// [方法]
	// [英文之旅]全局引用传递方法
	// [start]
	public void moveInAndTalk(string characterSay, bool isBlur = true, bool isLeftSide = true) {
		gameObject.SetActive(true);
		contentText.keyText = characterSay;
		layoutText.keyText = characterSay;
		_isLeft = isLeftSide;
		updateSide();
		blurImage.enabled = isBlur;

		// From InIdle it plays Talk and from OutIdle it plays MoveIn; in any other state nothing
		// is played, and only the text, side and blur change.
		var animInfo = animator.GetCurrentAnimatorStateInfo(0);
		if (animInfo.IsName(Anim.InIdle.ToString())) {
			animator.Play(Anim.Talk.ToString());
		} else if (animInfo.IsName(Anim.OutIdle.ToString())) {
			animator.Play(Anim.MoveIn.ToString());
		}
	}
	// [end]

	// [方法]
	// [英文之旅]全局引用传递方法
	// [start]
	public void hide() {
		gameObject.SetActive(false);
	}
	// [end]

	// [方法]
	// [英文之旅]这些代码将致力于穿梭两侧的方法
	// [start]
	[SerializeField] bool _isLeft;

	void updateSide() {
		Vector3 localScale = Vector3.one;
		if (_isLeft) {
			// The left side mirrors every side transform on x; the right side keeps scale one.
			localScale = new Vector3(-1f, 1f, 1f);
		}
		foreach (var item in sideTransforms) {
			item.localScale = localScale;
		}
	}
	// [end]
}
