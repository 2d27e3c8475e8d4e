/*
 * Shows the icon for a unit attribute: assigning the attribute stores it and swaps the sprite on
 * the required Image to the one UIAtlas maps to that attribute.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Represent attribute icon of a unit.
/// </summary>
[RequireComponent(typeof(Image))]
[DisallowMultipleComponent]
public class UnitAttributeImage : MonoBehaviour
{
    private UnitAttribute _unitAttribute;
    private Image image { get  { return GetComponent<Image>(); } }

    public UnitAttribute unitAttribute
    {
        get
        {
            return _unitAttribute;
        }
        set
        {
            _unitAttribute = value;
            image.sprite = UIAtlas.unitAttributeSpriteDic[value];
        }
    }
}
