/*
 * Sets the broadcasting button's active state from isAvailable when the scene starts. Because
 * isAvailable returns false, the button is always switched off. An unassigned reference is
 * reported with an error log.
 */
using Tacticsoft;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class BroadcastingContainer : MonoBehaviour
{
#pragma warning disable 0649
	[SerializeField]
	public BroadcastingButton broadcastingButton;
#pragma warning restore 0649


	// Start is called before the first frame update
	private void Start()
	{
		if (broadcastingButton == null)
		{
			Debug.LogErrorFormat("BroadcastingContainer - broadcastingButton == null.");
		}
		broadcastingButton.gameObject.SetActive(isAvailable);
	}

	private bool isAvailable
	{
		get
		{
			return false;
		}
	}
}
