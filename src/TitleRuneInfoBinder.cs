using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Attach to gameobject which use to define title rune info
/// Htis class will set text to TitleRuneInfo
/// </summary>
[DisallowMultipleComponent]
[RequireComponent(typeof(Text))]
public class TitleRuneInfoBinder : MonoBehaviour
{
    /// <summary>
    /// Set on every enable so the text follows the current language.
    /// </summary>
    private void OnEnable()
    {
        this.GetComponent<Text>().text = new TitleRuneInfo().getText();
    }
}
