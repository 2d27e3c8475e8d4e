/*
 * Runs the first tutorial step. Start prepares the saying panel and plays city music.
 * HandleAfterStory shows the panel after 1.5 seconds while zooming the camera in.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class TutorialController_S1 : MonoBehaviour {

	private GameObject panel_Saying;
	public Camera mainCam;

	private float overtime = 0.5f;
	private float smoothness = 0.025f;

	// Use this for initialization
	void Start () 
	{
		panel_Saying = SayingByEventController.conversation(ConversationType.Lyrics_Story_Step1);
		SoundEffectController.playBackgroundMusic(SoundType.city_loop);
	}

	void startConversation ()
	{
		panel_Saying.SetActive(true);
	}

	public void HandleAfterStory ()
	{
		Invoke("startConversation", 1.5f);
		StartCoroutine(zoomCam());
	}

	IEnumerator zoomCam ()
	{
		// 0.025 / 0.5 gives 20 steps from orthographic size 10 to 8, each waiting 0.025 scaled
		// seconds.
		float rate = smoothness / overtime;
		float t = 0;
		while (t < 1.0f)
		{
			t += rate;
			mainCam.orthographicSize = Mathf.Lerp(10, 8, t);

			yield return new WaitForSeconds(smoothness);
		}	
	}
}
