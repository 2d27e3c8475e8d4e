/*
 * Starts the chosen background track each time this object becomes active, defaulting to the city
 * loop.
 */
using UnityEngine;

[DisallowMultipleComponent]
public class BackgroundMusicBinder : MonoBehaviour {

    [SerializeField]
    private SoundType soundType = SoundType.city_loop;

    void OnEnable() {
        SoundEffectController.playBackgroundMusic(soundType);
    }
}
