/*
 * Plays the button sound effect whenever the Button on this object is clicked, using a listener
 * added once in Start.
 */
using UnityEngine;
using UnityEngine.UI;

[SerializeField]
[RequireComponent(typeof(Button))]
public class ButtonSound : MonoBehaviour {

	void Start () {
        GetComponent<Button>().onClick.AddListener(delegate {
            SoundEffectController.spawn0(SoundType.Button, false);
        });
    }
}
