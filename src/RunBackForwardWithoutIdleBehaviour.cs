/*
 * Moves this object back and forth between two points at a constant speed without stopping, and
 * flips the sprite to face its direction of travel.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class RunBackForwardWithoutIdleBehaviour : MonoBehaviour {

    [SerializeField]
    private float speed = 1f;

    [SerializeField]
    private SpriteRenderer spriteRenderer;
    [SerializeField]
    private Transform leftTransform;
    [SerializeField]
    private Transform rightTransform;

    /// <summary>
    /// Starts at leftTransform and switches to the other end each time one end is reached.
    /// </summary>
    private Transform targetTransform;

    Transform _myTransform;
    public Transform myTransform {
        get {
            if (_myTransform == null) {
                _myTransform = transform;
            }
            return _myTransform;
        }
    }

    void Start() {
        targetTransform = leftTransform;
    }

    void Update() {
        // flipX is true while the target lies to the left of the object.
        spriteRenderer.flipX = targetTransform.position.x < myTransform.position.x;
        // speed is in world units per second, so at speed 2 and a 0.5 second frame the object
        // moves 1 unit. MoveTowards never overshoots, so the target is reached and the check below
        // succeeds.
        myTransform.position = Vector3.MoveTowards(myTransform.position, targetTransform.position, Time.deltaTime * speed);

        if (myTransform.position == targetTransform.position) {
            if (targetTransform == leftTransform) {
                targetTransform = rightTransform;
            } else {
                targetTransform = leftTransform;
            }
        }
    }
}
