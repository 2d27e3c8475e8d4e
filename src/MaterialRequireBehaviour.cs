/*
 * Shows one required material as an icon looked up by "Material" plus its id, followed by
 * "current/required" text.
 */
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class MaterialRequireBehaviour : MonoBehaviour
{
    [SerializeField]
    private Image iconImage;
    [SerializeField]
    private Text currentValueText;

    public void setRequireMaterial(string materialId, int requireValue, int currentValue)
    {
        Sprite sprite = AtlasController.instance.materialAtlas.getSpriteByName("Material" + materialId);
        iconImage.sprite = sprite;

        string value = currentValue.ToString();
        // Only a shortfall is colored: a current count of 3 against a requirement of 5 gives
        // "<color=red>3</color>/5", while 5 against 5 gives "5/5".
        if (currentValue < requireValue)
        {
            value = string.Format("<color=red>{0}</color>", currentValue);
        }
        currentValueText.text = string.Format("{0}/{1}", value, requireValue);
    }
}
