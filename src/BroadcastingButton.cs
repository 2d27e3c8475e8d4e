/*
 * Shows a broadcast-state icon on iOS only. Start hides the object on other platforms and begins
 * with the ended sprite, on() picks the live or ended sprite from isStarted, onClick does nothing,
 * and isBroadcasting returns false.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class BroadcastingButton : MonoBehaviour
{
	// Image live
	public Sprite onLive;

	// Image end
	public Sprite endLive;

	// Broadcasting button
	public Image img;

	#region Broadcast events

	public void onClick()
	{
	}

	private void Start()
	{
		// Target is iOS
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			gameObject.SetActive(true);
			img.sprite = endLive;
		}
		else
		{
			this.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// errorMessage is not read; only isStarted selects the sprite.
	/// </summary>
	public void on(bool isStarted, string errorMessage)
	{
		if (isStarted)
		{
			img.sprite = onLive;
		}
		else
		{
			img.sprite = endLive;
		}
	}

	#endregion

	#region Getter

	public bool isBroadcasting
	{
		get
		{
			return false;
		}
	}

	#endregion
}
