using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Show the image of a material
/// </summary>
/// Compare : UIMaterialCostBinder
[RequireComponent(typeof(Image))]
[DisallowMultipleComponent]
public class UIMaterialImageBinder : MonoBehaviour
{
    public int materialId
    {
        set
        {
            // Material sprites are named "Material" plus the id, e.g. id 7 uses "Material7".
            GetComponent<Image>().sprite = AtlasController.instance.materialAtlas.getSpriteByName("Material" + value);
        }
    }
}
