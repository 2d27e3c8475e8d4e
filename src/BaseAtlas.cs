/*
 * Holds a sprite array and returns the first sprite whose name matches exactly and
 * case-sensitively, or null.
 */
using UnityEngine;

public class BaseAtlas : MonoBehaviour {
    public Sprite[] sprites;

    public Sprite getSpriteByName(string name)
    {
        for (int i = 0; i < sprites.Length; i++)
        {
            if (sprites[i].name.Equals(name))
            {
                return sprites[i];
            }
        }
        return null;
    }
}
