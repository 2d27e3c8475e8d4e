/*
 * Write-only UI binder for a gem with a count. Setting gemType forwards to the linked
 * GemImageBinder's sprite, and gemQuantity writes the number into the linked Text.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The complete gem icon with gem quantity
/// </summary>
[DisallowMultipleComponent]
public class GemBinder : MonoBehaviour
{
    [SerializeField]
    private GemImageBinder gemImageBinder;
    [SerializeField]
    private Text quantityText;

    public int gemType
    {
        set
        {
            this.gemImageBinder.gemType = value;
        }
    }

    public int gemQuantity
    {
        set
        {
            this.quantityText.text = value.ToString();
        }
    }
}
