/*
 * Shakes this object's rotation about z with iTween, then resets the rotation to zero when the
 * tween completes or the component is enabled, disabled or destroyed.
 */
using UnityEngine;

public class CameraShakeController : MonoBehaviour
{
	public Transform myTransform;

	public bool isActivate;

	private float time = 0.9f;

	public void deactivate()
	{
		if (this.isActivate)
		{
			this.isActivate = false;
			// Clears any leftover shake angle.
			this.myTransform.localEulerAngles = Vector3.zero;
			if (base.GetComponent<iTween>() != null)
			{
				iTween.Stop(base.gameObject, base.name);
			}
		}
	}

	public void shakeCamera()
	{
		this.isActivate = true;
		// The oncomplete callback calls deactivate when the shake ends, which resets the angle.
		iTween.ShakeRotation(base.gameObject, iTween.Hash(new object[]
		{
			"name",
			base.name,
			"z",
			0.25f,
			"time",
			this.time,
			"oncomplete",
			"deactivate",
			"oncompletetarget",
			base.gameObject
		}));
	}

	private void OnDisable()
	{
		this.deactivate();
	}

	private void OnDestroy()
	{
		this.deactivate();
	}

	private void OnEnable()
	{
		this.deactivate();
	}
}
