/*
 * Unity component that DisallowMultipleComponent limits to one instance per GameObject.
 */
using UnityEngine;


[DisallowMultipleComponent]
public class ViewAdvartisingBehaviour : MonoBehaviour {

    void Start() 
    {
        
    }
    void Update() {

    }

}
