using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The Image of a rune: its shape, colour and gem level; an expired rune is greyed.
/// </summary>
[RequireComponent(typeof(Image))]
public class RuneImageBinder : MonoBehaviour
{
    private Image image => GetComponent<Image>();

    public MRune mRune
    {
        set
        {
            image.sprite = AtlasController.instance.runeAtlas.getSpriteByName(RuneManager.getRunePath(value.runeType, value.gemType));
        }
    }

    public bool isExpire
    {
        set
        {
            image.color = value ? Color.gray : Color.white;
        }
    }
}
