/*
 * Setting gemType replaces the sprite on the required Image with the one RuneAtlas.getGemSprite
 * returns; nothing is stored.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The Image gem only
/// </summary>
[RequireComponent(typeof(Image))]
public class GemImageBinder : MonoBehaviour
{
    public int gemType
    {
        set
        {
            this.GetComponent<Image>().sprite = RuneAtlas.getGemSprite(value);
        }
    }
}
