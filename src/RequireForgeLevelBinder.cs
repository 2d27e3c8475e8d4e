/*
 * Write-only property that renders the required forge level as a localized note in noteText.
 */
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class RequireForgeLevelBinder : MonoBehaviour
{
    [SerializeField]
    private Text noteText;

    public int requireLevel
    {
        set
        {
            noteText.text = new NeedForgeLvLanguage(value).getText();
        }
    }
}
