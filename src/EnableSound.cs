using UnityEngine;

[DisallowMultipleComponent]
public class EnableSound : MonoBehaviour {

    [SerializeField]
    private SoundType soundType;

    /// <summary>
    /// Plays once on every enable, not only on first activation.
    /// </summary>
    void OnEnable() {
        SoundEffectController.spawn0(soundType, false);
    }

	
}
