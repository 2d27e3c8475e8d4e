using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Queues distinct sound types and plays each once on updateSoundFX, then empties the queue;
/// duplicates added between updates play only once.
/// </summary>
public class UnitSoundFXController {

    List<SoundType> fxList = new List<SoundType>();

    public UnitSoundFXController() {
    }

    public void addSoundFX(SoundType fx) {
        if (!fxList.Contains(fx)) {
            this.fxList.Add(fx);
        }
    }

    public void updateSoundFX() {
        if (fxList.Count > 0) {
            for (int i = 0; i < fxList.Count; i++) {
                SoundEffectController.spawn0(fxList[i]);
            }
            fxList.Clear();
        }
    }
}
