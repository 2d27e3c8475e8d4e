/*
 * Write-only bindings for a material cell: the id goes to the image binder, and the count is
 * printed only when a value text is assigned.
 */
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class UIMaterialBinder : MonoBehaviour
{
    [SerializeField]
    private Text materialValueText;
    [SerializeField]
    private UIMaterialImageBinder uiMaterialImageBinder;

    public int materialId
    {
        set
        {
            uiMaterialImageBinder.materialId = value;
        }
    }

    public int materialValue
    {
        set
        {
            if (materialValueText != null)
            {
                materialValueText.text = value.ToString();
            }
        }
    }
}
