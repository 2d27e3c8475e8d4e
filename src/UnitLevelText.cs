using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Display level of a unit.
/// </summary>
[RequireComponent(typeof(Text))]
[DisallowMultipleComponent]
public class UnitLevelText : MonoBehaviour
{
    private Text unitLevelText { get { return GetComponent<Text>(); } }

    /// <summary>
    /// Prefixes the localized level label to the number.
    /// </summary>
    public int unitLevel { set { unitLevelText.text = new LvLanguage().getText() +  value; } }
}
