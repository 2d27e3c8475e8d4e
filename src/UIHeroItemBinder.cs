/*
 * Shows one hero item cell. showCollapseItemId stores the id, looks up the item's master data, and
 * sets the icon, level text, attribute rows and upgrading badge. Start wires the optional button
 * so a click raises onHeroItemClick with the last id shown.
 */
using UnityEngine.Serialization;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// Hien thi 1 o hero item dua theo id cua hero item
/// </summary>
[DisallowMultipleComponent]
public class UIHeroItemBinder : MonoBehaviour
{
    [SerializeField]
    private UIHeroItemImageBinder uiHeroItemImageBinder;

    [SerializeField]
    private Text itemLevelText;

    [FormerlySerializedAs("lineInfos")]
    [SerializeField]
    private UnitAttributeGroup[] unitAttributeGroups;
    [SerializeField]
    private Button itemButton;
    [SerializeField]
    private GameObject upgradingSign;
    /// <summary>
    /// Last id passed to showCollapseItemId and read at click time, so a click before the first
    /// show reports 0.
    /// </summary>
    private int collapItemId;

    public readonly OnHeroItemClick onHeroItemClick = new OnHeroItemClick();
    public class OnHeroItemClick : UnityEvent<int>
    {
    }
    private void Start()
    {
        if (itemButton != null)
        {
            itemButton.onClick.AddListener(delegate
            {
                onHeroItemClick.Invoke(collapItemId);
            });
        }
    }

    public void showCollapseItemId(int collapItemId)
    {
        this.collapItemId = collapItemId;
        MHeroItem mHeroItem = MasterDataController.instance.heroItemDatas[collapItemId];
        uiHeroItemImageBinder.mHeroItem = mHeroItem;
        this.itemLevelText.text = new LvLanguage().getText() + GameUtils.getHeroItemLevel(collapItemId);

        // Attribute rows are filled only when exactly four groups are assigned, in the order
        // melee, ranged, health, armor; any other count leaves them untouched.
        if (unitAttributeGroups != null && unitAttributeGroups.Length == 4)
        {
            unitAttributeGroups[0].setAttributeValue(UnitAttribute.PHYSIC_MELEE, mHeroItem.meleeAtk.ToString());
            unitAttributeGroups[1].setAttributeValue(UnitAttribute.PHYSIC_RANGED, mHeroItem.rangedAtk.ToString());
            unitAttributeGroups[2].setAttributeValue(UnitAttribute.UNIT_HEALTH, mHeroItem.hp.ToString());
            unitAttributeGroups[3].setAttributeValue(UnitAttribute.MAGIC_ARMOR, mHeroItem.armor.ToString());

            // A row is hidden when its stat is zero or below: an item with meleeAtk 0 and hp 120
            // shows the health row but not the melee row.
            unitAttributeGroups[0].gameObject.SetActive(mHeroItem.meleeAtk > 0);
            unitAttributeGroups[1].gameObject.SetActive(mHeroItem.rangedAtk > 0);
            unitAttributeGroups[2].gameObject.SetActive(mHeroItem.hp > 0);
            unitAttributeGroups[3].gameObject.SetActive(mHeroItem.armor > 0);
        }
        if (upgradingSign != null)
        {
            upgradingSign.SetActive(SmartFoxConnection.getIns().userBuilder.isUpgradingHeroItem(collapItemId));
        }
    }
}
