using UnityEngine;
using UnityEngine.UI;

/// <summary>
///  Display text attribute for a unit.
/// </summary>
[RequireComponent(typeof(Text))]
[DisallowMultipleComponent]
public class UnitAttributeText : MonoBehaviour
{
    private Text attributeText { get { return GetComponent<Text>(); } }

    /// <summary>
    /// Write-only; it sets the localized name of the attribute on the label.
    /// </summary>
    public UnitAttribute unitAttribute { set { attributeText.text = UnitAttributeNameResolver.resolve(value); } }
}
