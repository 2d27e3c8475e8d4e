/*
 * Plays an iTween punch-scale on this object each time the required Button is clicked, using the
 * serialized x, y and time values.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
[DisallowMultipleComponent]
public class PunchButton : MonoBehaviour {

	[SerializeField]
	private float punchX = 0.1f;

	[SerializeField]
	private float punchY = 0.1f;

	[SerializeField]
	private float punchTime = 1.2f;


	// Use this for initialization
	void Start ()
	{
		GetComponent<Button>().onClick.AddListener(() =>
		{
			iTween.PunchScale(gameObject, iTween.Hash("x", punchX, "y", punchY, "time", punchTime));
		});
	}
}
