using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Display name of a unit.
/// </summary>
[RequireComponent(typeof(Text))]
[DisallowMultipleComponent]
public class UnitNameText : MonoBehaviour
{
    private Text unitNameText { get { return GetComponent<Text>(); } }

    /// <summary>
    /// Names are keyed by the level-0 id, unitType * 100, for example type 12 looks up 1200.
    /// </summary>
    public int unitType { set { unitNameText.text = UnitNameResolver.resolve(value * 100).getText(); } }

}
