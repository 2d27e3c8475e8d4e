using System;

using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The cloud curtain drawn over scene changes. show0 closes it and runs the callback once it is
/// closed; it opens again by itself after the next scene has loaded.
/// </summary>
public class CloudCoverController : MonoBehaviour {
	public enum Anims { cover, idle }

	const float COVER_TIME = 0.5f;

	static CloudCoverController ins;

	public bool isShow { get; private set; }
	Action onCovered;

	public static CloudCoverController getIns() {
		if (ins == null) {
			GameObject go = new GameObject("CloudCover");
			DontDestroyOnLoad(go);
			ins = go.AddComponent<CloudCoverController>();
			SceneManager.sceneLoaded += (scene, mode) => {
				if (ins.isShow) ins.Invoke("hide", COVER_TIME);
			};
		}
		return ins;
	}

	/// <summary>
	/// cover plays the closing animation before the callback; idle is already closed.
	/// </summary>
	public static void show0(Anims anim, Action callback = null) {
		getIns().show(anim, callback);
	}

	public static void hide0() {
		getIns().hide();
	}

	public void show(Anims anim, Action callback) {
		CancelInvoke();
		isShow = true;
		onCovered = callback;
		Invoke("covered", anim == Anims.cover ? COVER_TIME : 0f);
	}

	void covered() {
		Action callback = onCovered;
		onCovered = null;
		if (callback != null) callback();
	}

	public void hide() {
		CancelInvoke("hide");
		isShow = false;
	}
}
