/*
 * Looks up a gem sprite by the name RuneManager.getGemPath returns.
 */
using UnityEngine;

public class RuneAtlas : BaseAtlas {
    public static Sprite getGemSprite(int gemType) {
        return AtlasController.instance.runeAtlas.getSpriteByName(RuneManager.getGemPath(gemType));
    }
}
