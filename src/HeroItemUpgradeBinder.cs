/*
 * Fills the item upgrade view for one hero item. The current item is shown on the left and the
 * next item, from GameUtils.getNextItemId, on the right. The next item's material cost is compared
 * with the user's materials, and the next item is handed to the instant and normal upgrade
 * binders. The forge level needed for the next item is compared with the level of user building
 * 91, and either the requirement note or the upgrade controls are shown, never both.
 */
using System.Collections.Generic;
using UnityEngine;

[DisallowMultipleComponent]
public class HeroItemUpgradeBinder : MonoBehaviour
{
    [SerializeField]
    private UIHeroItemBinder leftUIHeroItemBinder;
    [SerializeField]
    private UIHeroItemBinder rightUIHeroItemBinder;
    [SerializeField]
    private UIMaterialListCostBinder uiMaterialListCostBinder;
    [SerializeField]
    private RequireForgeLevelBinder requireForgeLevelBinder;
    [SerializeField]
    private GameObject upgradeGroupGameObject;

    [SerializeField]
    private UIHeroItemInstantBinder uiHeroItemInstantBinder;
    [SerializeField]
    private UIHeroItemUpgradeBinder uiHeroItemUpgradeBinder;

    private UserVariableController userVariableController
    {
        get
        {
            return SmartFoxConnection.getIns().userVariableController;
        }
    }

    public void setSFSHero(SFSHero sfsHero, int itemId)
    {
        int nextItemId = GameUtils.getNextItemId(itemId);
        MHeroItem leftHeroItem = MasterDataController.instance.heroItemDatas[itemId];
        MHeroItem nextHeroItem = MasterDataController.instance.heroItemDatas[nextItemId];

        leftUIHeroItemBinder.showCollapseItemId(itemId);

        rightUIHeroItemBinder.showCollapseItemId(nextItemId);

        uiMaterialListCostBinder.setRequirematerials(userVariableController.materials, nextHeroItem.materialCost);

        int requireForgeLevel = getRequireForgeLevel(nextItemId);
        int currentForgeLevel = SmartFoxConnection.getIns().userBuildings[91].buildingLevel;
        // A level equal to the requirement counts as met: a required level of 3 with a current
        // level of 3 shows the upgrade group.
        bool hideUpgrade = requireForgeLevel > currentForgeLevel;
        requireForgeLevelBinder.requireLevel = requireForgeLevel;
        requireForgeLevelBinder.gameObject.SetActive(hideUpgrade);
        upgradeGroupGameObject.gameObject.SetActive(!hideUpgrade);

        uiHeroItemInstantBinder.nextHeroItem = nextHeroItem;
        uiHeroItemUpgradeBinder.nextHeroItem = nextHeroItem;
    }

    /// <summary>
    /// Walks forge levels from 1 to Count and returns the first level whose maximum item rarity and
    /// maximum item level both equal the next item's. For example, if level 4 allows rarity 2 up to
    /// level 3, an item of rarity 2 and level 3 needs forge level 4. The dictionary must be keyed 1
    /// to Count with no gaps. When nothing matches, it returns 100, which hides the upgrade unless
    /// building 91 is at level 100 or higher.
    /// </summary>
    private int getRequireForgeLevel(int nextItemId)
    {
        int rare = GameUtils.getHeroItemRare(nextItemId);
        int level = GameUtils.getHeroItemLevel(nextItemId);

        Dictionary<int, MBuilding> forgeMasterData = MasterDataController.instance.buildingDatas[BuildingType.FORGE];

        for (int i = 1; i < forgeMasterData.Count + 1; i++)
        {
            MBuilding mForge = forgeMasterData[i];
            if ((rare == mForge.forgeMaxItemRare) && (level == mForge.forgeMaxItemLevel))
            {
                return i;
            }
        }

        return 100;
    }
}
