/*
 * Plays the story text intro with game time frozen. One second after Start, it sets Time.timeScale
 * to 0, grows the background vertically with iTween and then fades the text to white and then to a
 * warm tint. All waits count unscaled time so they keep running while paused. At the end,
 * turnOffStory hides the object, restores a time scale of 1 and calls the tutorial's
 * HandleAfterStory.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Text;	

public class TextStoryController_S1 : MonoBehaviour {

	public Text text_Story;
	private StringBuilder strBuild;

	public GameObject go_BG;

	public TutorialController_S1 tutorial;

	/// <summary>
	/// Rate is 0.025 / 1 = 0.025, so each fade takes 40 steps, each waiting at least 0.025 real
	/// seconds, about one second in all.
	/// </summary>
	private float overtime = 1f;
	private float smoothness = 0.025f;

	void Start ()
	{
		Invoke("startAnimTextStory", 1f);
	}

	void startAnimTextStory ()
	{
		Time.timeScale = 0;

		go_BG.transform.localScale = new Vector3(1, 0, 1);
		// ignoretimescale lets the tween run at timeScale 0, and oncomplete then calls
		// animTextStory on this object.
		iTween.ScaleTo(go_BG, iTween.Hash("scale", Vector3.one, "time", 0.3f, "easetype", "linear", "oncomplete", "animTextStory", "oncompletetarget", gameObject, "ignoretimescale", true));
	}

	public void animTextStory ()
	{
		//cho chữ hiện ra từ từ
		text_Story.gameObject.SetActive(true);
		StartCoroutine(LerpColor(0.5f, Color.white, 0.2f, new Color32(255, 227, 199, 255)));
	}

	IEnumerator LerpColor(float delay, Color to1, float delay2, Color to2)
	{
		float timeElapsed = 0;
		while (timeElapsed < delay)
		{
			// Add frame reference time
			timeElapsed += Time.unscaledDeltaTime;

			yield return null;
		}

		// Lerp to target
		float rate = smoothness / overtime;
		float t = 0;
		while (t < 1.0f)
		{
			t += rate;
			// Lerps from the current colour with a growing t, so the colour closes in faster than
			// linearly and reaches the target at t = 1.
			text_Story.color = Color.Lerp(text_Story.color, to1, t);

			timeElapsed = 0;
			while (timeElapsed < smoothness)
			{
				// Add frame reference time
				timeElapsed += Time.unscaledDeltaTime;

				yield return null;
			}
		}

		timeElapsed = 0;
		while (timeElapsed < delay2)
		{
			// Add frame reference time
			timeElapsed += Time.unscaledDeltaTime;

			yield return null;
		}

		// Lerp to target
		rate = smoothness / overtime;
		t = 0;
		while (t < 1.0f)
		{
			t += rate;
			text_Story.color = Color.Lerp(text_Story.color, to2, t);

			timeElapsed = 0;
			while (timeElapsed < smoothness)
			{
				// Add frame reference time
				timeElapsed += Time.unscaledDeltaTime;

				yield return null;
			}
		}

		// Waits in real time, because a scaled-time Invoke would not fire while timeScale is 0.
		InvokeRealTime("turnOffStory", 0.3f);
	}

	public void turnOffStory ()
	{
		gameObject.SetActive(false);
		// Must be restored before the tutorial continues, because it uses scaled-time Invoke and
		// WaitForSeconds.
		Time.timeScale = 1;

		tutorial.HandleAfterStory();
	}



	public void InvokeRealTime (string functionName, float delay)
	{
		StartCoroutine(InvokeRealTimeHelper(functionName, delay));
	}

	IEnumerator InvokeRealTimeHelper(string functionName, float delay)
	{
		float timeElapsed = 0;
		while (timeElapsed < delay)
		{
			// Add frame reference time
			timeElapsed += Time.unscaledDeltaTime;

			yield return null;
		}

		// SendMessage calls the named method on components of this GameObject.
		SendMessage(functionName);
	}
}
