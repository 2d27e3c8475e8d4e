/*
 * Replaces placeholder anchors inside a world hero with instantiated equipment prefabs, and
 * applies the animator controller once one is assigned. Each prefab setter instantiates the
 * prefab, copies the anchor's name, parent and sibling index, then destroys the anchor so the part
 * sits where the anchor was. The main setters require a prefab. The sub setters ignore null and
 * leave the anchor. Update polls each frame until runtimeAnimatorController is non-null, applies
 * it once and then stops. Two helpers can clear an anchor's children and remove its
 * SpriteRenderer.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class WorldHeroVariantController : MonoBehaviour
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
	/// Set only after the animator has been reset with a non-null controller.
	/// </summary>
	bool isResetAnimator = false;

	public GameObject weaponPrefab {
		set {
			// With worldPositionStays false, the part keeps the prefab's local transform relative
			// to the anchor's parent.
			var newObject = Instantiate (value).GetComponent<Transform> ();
			newObject.name = weaponAnchor.name;
			newObject.SetParent (weaponAnchor.parent, false);
			// Inserting at the anchor's index puts the part just before it. Destroying the anchor
			// then leaves the part in the anchor's position.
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
			// A null sub prefab keeps the original anchor in the hierarchy.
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
    /// <summary>
    /// Destroys every child of the given transform, then strips its SpriteRenderer, leaving the
    /// transform itself in place.
    /// </summary>
    private void destroyAllChildren(Transform destroyAllChildrenTransform)
    {
        // Destroy takes effect at the end of the frame, so the children stay in the hierarchy
        // while this loop enumerates them.
        foreach (Transform child in destroyAllChildrenTransform)
        {
            Destroy(child.gameObject);
        }
        hideAnchorSpriteRenderer(destroyAllChildrenTransform);
    }

    private void hideAnchorSpriteRenderer(Transform hideTrasform)
    {
        // An anchor without a SpriteRenderer is left unchanged.
        SpriteRenderer hideSpriteRenderer = hideTrasform.GetComponent<SpriteRenderer>();
        if (hideSpriteRenderer != null)
        {
            Destroy(hideSpriteRenderer);
        }
    }
	Animator _animator;

	/// <summary>
	/// Fetched lazily and cached after the first successful lookup.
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
		// Unlike the UI variant, this waits for a controller. A hero whose controller is assigned
		// some frames after creation is still reset once, when it arrives.
		if (!isResetAnimator && runtimeAnimatorController != null) {
			resetAnimator ();
			isResetAnimator = true;
		}
	}

	void resetAnimator ()
	{
		animator.applyRootMotion = true;
		// Nulling first forces a change even when the same controller was already set.
		animator.runtimeAnimatorController = null;
		animator.runtimeAnimatorController = runtimeAnimatorController;
		animator.enabled = true;
	}
}
