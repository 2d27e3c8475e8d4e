/*
 * Replaces placeholder anchor objects inside a hero with instantiated equipment prefabs, and
 * applies an animator controller on the first Update. Each prefab setter instantiates the prefab,
 * gives it the anchor's name, parent and sibling index, then destroys the anchor, so the part
 * takes the anchor's slot in the hierarchy. The four main setters require a prefab. The four sub
 * setters skip null and keep their anchor. Each anchor is consumed by its setter, so each setter
 * is meant to be called once per instance.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class UIHeroVariantController : MonoBehaviour
{
	[SerializeField]
	private Transform weaponAnchor;
	[SerializeField]
	private Transform shieldAnchor;
	[SerializeField]
	private Transform helmetAnchor;
	[SerializeField]
	private Transform accessoryAnchor;

	[SerializeField]
	private Transform subWeaponAnchor;
	[SerializeField]
	private Transform subShieldAnchor;
	[SerializeField]
	private Transform subHelmetAnchor;
	[SerializeField]
	private Transform subAccessoryAnchor;

	public RuntimeAnimatorController runtimeAnimatorController;
	/// <summary>
	/// One-shot flag that keeps resetAnimator to a single run.
	/// </summary>
	bool isResetAnimator = false;

	public GameObject weaponPrefab {
		set {
			// Passing false to SetParent keeps the prefab's own local position, rotation and scale
			// under the anchor's parent. The anchor's transform values are not copied.
			var newObject = Instantiate (value).GetComponent<Transform> ();
			newObject.name = weaponAnchor.name;
			newObject.SetParent (weaponAnchor.parent, false);
			// Taking the anchor's index pushes the anchor one place later. Destroying it then
			// leaves the new part at the anchor's original position among its siblings.
			newObject.SetSiblingIndex (weaponAnchor.GetSiblingIndex ());
			Destroy (weaponAnchor.gameObject);
		}
	}

	public GameObject shieldPrefab {
		set {
			var newObject = Instantiate (value).GetComponent<Transform> ();
			newObject.name = shieldAnchor.name;
			newObject.SetParent (shieldAnchor.parent, false);
			newObject.SetSiblingIndex (shieldAnchor.GetSiblingIndex ());
			Destroy (shieldAnchor.gameObject);
		}
	}

	public GameObject helmetPrefab {
		set {
			var newObject = Instantiate (value).GetComponent<Transform> ();
			newObject.name = helmetAnchor.name;
			newObject.SetParent (helmetAnchor.parent, false);
			newObject.SetSiblingIndex (helmetAnchor.GetSiblingIndex ());
			Destroy (helmetAnchor.gameObject);
		}
	}

	public GameObject accessoryPrefab {
		set {
			var newObject = Instantiate (value).GetComponent<Transform> ();
			newObject.name = accessoryAnchor.name;
			newObject.SetParent (accessoryAnchor.parent, false);
			newObject.SetSiblingIndex (accessoryAnchor.GetSiblingIndex ());
			Destroy (accessoryAnchor.gameObject);
		}
	}

	public GameObject subWeaponPrefab {
		set {
			// A null prefab, as passed when the sub asset failed to load, leaves the anchor
			// untouched.
			if (value != null) {
				var newObject = Instantiate (value).GetComponent<Transform> ();
				newObject.name = subWeaponAnchor.name;
				newObject.SetParent (subWeaponAnchor.parent, false);
				newObject.SetSiblingIndex (subWeaponAnchor.GetSiblingIndex ());
				Destroy (subWeaponAnchor.gameObject);
			}
		}
	}

	public GameObject subShieldPrefab {
		set {
			if (value != null) {
				var newObject = Instantiate (value).GetComponent<Transform> ();
				newObject.name = subShieldAnchor.name;
				newObject.SetParent (subShieldAnchor.parent, false);
				newObject.SetSiblingIndex (subShieldAnchor.GetSiblingIndex ());
				Destroy (subShieldAnchor.gameObject);
			}
		}
	}

	public GameObject subHelmetPrefab {
		set {
			if (value != null) {
				var newObject = Instantiate (value).GetComponent<Transform> ();
				newObject.name = subHelmetAnchor.name;
				newObject.SetParent (subHelmetAnchor.parent, false);
				newObject.SetSiblingIndex (subHelmetAnchor.GetSiblingIndex ());
				Destroy (subHelmetAnchor.gameObject);
			}
		}
	}

	public GameObject subAccessoryPrefab {
		set {
			if (value != null) {
				var newObject = Instantiate (value).GetComponent<Transform> ();
				newObject.name = subAccessoryAnchor.name;
				newObject.SetParent (subAccessoryAnchor.parent, false);
				newObject.SetSiblingIndex (subAccessoryAnchor.GetSiblingIndex ());
				Destroy (subAccessoryAnchor.gameObject);
			}
		}
	}

	Animator _animator;

	/// <summary>
	/// Caches the Animator on first use, so later reads skip GetComponent.
	/// </summary>
	public Animator animator {
		get {
			if (_animator == null) {
				_animator = GetComponent<Animator> ();
			}
			return _animator;
		}
	}

	void Update ()
	{
		// Runs on the first frame after creation, so a controller assigned right after Instantiate
		// in the same frame is the one applied.
		if (!isResetAnimator) {
			resetAnimator ();
			isResetAnimator = true;
		}
	}

	void resetAnimator ()
	{
		animator.applyRootMotion = true;
		// Clearing first makes the assignment a change even when the same controller is already on
		// the Animator.
		animator.runtimeAnimatorController = null;
		animator.runtimeAnimatorController = runtimeAnimatorController;
		animator.enabled = true;
	}
}
