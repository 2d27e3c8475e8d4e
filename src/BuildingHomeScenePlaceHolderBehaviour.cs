/*
 * Base for a scene slot that holds a building and exposes its horizontal extent, the transform x
 * plus or minus a half width, so that a layout can place slots edge to edge.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class BuildingHomeScenePlaceHolderBehaviour : MonoBehaviour {
	[SerializeField] protected float defineBuildingHaftWidth;
	[SerializeField] protected Vector3 buildingScale = Vector3.one;

	public readonly string TAG = typeof(BuildingHomeScenePlaceHolderBehaviour).Name;


	public Transform myTransform {
		get {
			return transform;
		}
	}

	public virtual float buildingHalfWith {
		get {
			return defineBuildingHaftWidth;
		}
	}

	protected virtual void Start () {
	}

	protected virtual void Update () {
	}

	protected virtual void OnDestroy() {
	}

	public float leftX {
		get {
			return myTransform.position.x - buildingHalfWith;
		}
	}
	public float rightX {
		get {
			return myTransform.position.x + buildingHalfWith;
		}
	}

	/// <summary>
	/// Moves the slot so its right edge lands on x: with a half width of 2, setRight(10) puts the
	/// centre at 8 and leftX at 6.
	/// </summary>
	public void setRight(float x) {
		myTransform.position = new Vector3 (x - buildingHalfWith, myTransform.position.y, myTransform.position.z);
	}

	public void setLeft(float x) {
		myTransform.position = new Vector3 (x + buildingHalfWith, myTransform.position.y, myTransform.position.z);
	}
}
