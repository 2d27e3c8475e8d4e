/*
 * Static lookup that returns a sprite by name from AtlasController's shared UI atlas.
 */
using UnityEngine;

public class WordAtlas : BaseAtlas
{
    public static Sprite getSprite(string name)
    {
        return AtlasController.instance.uiAtlas.getSpriteByName(name);
    }
}
