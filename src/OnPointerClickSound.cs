/*
 * Plays a sound effect, the button sound by default, whenever a pointer click reaches this object
 * through the event system.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class OnPointerClickSound : MonoBehaviour, IPointerClickHandler {


    [SerializeField]
    private SoundType soundType = SoundType.Button;

    public void OnPointerClick(PointerEventData eventData) {

        SoundEffectController.spawn0(soundType, false);


    }
}
