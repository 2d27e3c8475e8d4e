using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Represent attribute of the display icon of a unit, this collaborate with a skill icon to make the item.
/// </summary>
[DisallowMultipleComponent]
public class UnitAttributeGroup : MonoBehaviour
{
    [SerializeField] UnitAttributeText unitAttributeText;
    [SerializeField] UnitAttributeImage unitAttributeImage;
    [SerializeField] Text unitAttributeValueText;

    /// <summary>
    /// Write-only; it pushes the same attribute to both the label and the icon so they stay
    /// matched.
    /// </summary>
    public UnitAttribute unitAttribute { set { unitAttributeText.unitAttribute = value;  unitAttributeImage.unitAttribute = value; } }

    /// <summary>
    /// A null or empty bonus shows only the base value; otherwise the bonus is added in green, for
    /// example "120   +15".
    /// </summary>
    public void setAttributeValue(UnitAttribute unitAttribute, string value, string bonusValue = null)
    {
        this.unitAttribute = unitAttribute;
        
        if(string.IsNullOrEmpty(bonusValue))
        {
            unitAttributeValueText.text = value;
        } else
        {
            unitAttributeValueText.text = value + "   " + string.Format("<color=green>+{0}</color>", bonusValue);
        }
    }

}
