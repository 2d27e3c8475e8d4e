/*
 * Sets the required Image's sprite from the equipment atlas, using the item's icon id.
 * heroCollapItemId first looks the item up in master data, then goes through the mHeroItem setter.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Hien thi image cua hero item
/// </summary>
[RequireComponent(typeof(Image))]
[DisallowMultipleComponent]
public class UIHeroItemImageBinder : MonoBehaviour
{
    private Image iconImage
    {
        get
        {
            return GetComponent<Image>();
        }
    }

    public int heroCollapItemId
    {
        set
        {
            mHeroItem = MasterDataController.instance.heroItemDatas[value];
        }
    }

    public MHeroItem mHeroItem
    {
        set
        {
            iconImage.sprite = AtlasController.instance.equipmentAtlas.getSpriteByName(value.itemIconId);
        }
    }
}
