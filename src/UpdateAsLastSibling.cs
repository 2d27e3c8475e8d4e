/*
 * Moves this object to the end of its parent's children every frame, so in a UI hierarchy it draws
 * above its siblings even when others are added later.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class UpdateAsLastSibling : MonoBehaviour {

    Transform _myTransform;
    public Transform myTransform {
        get {
            if (_myTransform == null) {
                _myTransform = transform;
            }
            return _myTransform;
        }
    }

    void Update() {
        myTransform.SetAsLastSibling();
    }
}
