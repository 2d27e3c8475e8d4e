using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Display race name text of a unit.
/// </summary>
[RequireComponent(typeof(Text))]
[DisallowMultipleComponent]
public class UnitRareNameText : MonoBehaviour
{
    private Text unitRareNameText { get { return GetComponent<Text>(); } }

    /// <summary>
    /// Race is resolved from the level-0 id, unitType * 100, as for the name.
    /// </summary>
    public int unitType { set { unitRareNameText.text = UnitRaceResolver.resolve(value * 100); } }

}
