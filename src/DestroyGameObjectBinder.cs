/*
 * Destroys the assigned GameObject whenever doDestroy is invoked on this component.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class DestroyGameObjectBinder : MonoBehaviour {

    [SerializeField]
    private GameObject willDestroyGameObject;

    private void doDestroy() {
        Destroy(willDestroyGameObject);
    }

}
