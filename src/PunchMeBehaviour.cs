/*
 * Plays an iTween punch-scale on this object whenever it is enabled, so the effect replays on
 * every reactivation.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class PunchMeBehaviour : MonoBehaviour {

	[SerializeField]
	private float punchX = 0.1f;

	[SerializeField]
	private float punchY = 0.1f;

	[SerializeField]
	private float punchTime = 1.2f;

	private void OnEnable()
	{
		iTween.PunchScale(gameObject, iTween.Hash("x", punchX, "y", punchY, "time", punchTime));
	}
}
