using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The forge panel of one hero item: the item now and after the upgrade, its material and power
/// stone cost and its time. Upgrading closes the forge dialog.
/// </summary>
public class HeroUpgradeDialog : MonoBehaviour
{
	public UIHeroItemBinder currentItemBinder;
	public UIHeroItemBinder nextItemBinder;
	public UIMaterialListCostBinder materialListCostBinder;
	public Text powerStoneText;
	public Text timeText;
	public Button btnUpgrade;

	[HideInInspector]
	public BuildingV2 building;
	[HideInInspector]
	public GameObject dialog_parent;

	private MHeroItem nextItem;

	UserVariableController userVariableController { get { return SmartFoxConnection.getIns().userVariableController; } }

	/// <summary>
	/// The next item is the next level, or level 1 of the next rare after a rare's last level.
	/// </summary>
	public void setData(int itemId)
	{
		ISFSObject next = HeroManager.getNextItem(itemId, HeroManager.getItemLevel(itemId.ToString()));
		nextItem = MasterDataController.instance.heroItemDatas[int.Parse(next.GetKeys()[0])];

		currentItemBinder.showCollapseItemId(itemId);
		nextItemBinder.showCollapseItemId(nextItem.itemId);
		materialListCostBinder.setRequirematerials(userVariableController.materials, nextItem.materialCost);
		powerStoneText.text = string.Format(userVariableController.isEnoughPowerStone(nextItem.powerStoneCost) ? "{0}" : "<color=red>{0}</color>", nextItem.powerStoneCost);
		timeText.text = GameUtils.formatDateTimeWithMilis(nextItem.evolTime);
		btnUpgrade.onClick.AddListener(onBtnUpgrade);
	}

	/// <summary>
	/// Materials are checked first; missing power stone is offered for diamonds.
	/// </summary>
	void onBtnUpgrade()
	{
		SoundEffectController.spawn0(SoundType.Button);
		int level = GameUtils.getHeroItemLevel(nextItem.itemId);
		if (userVariableController.notEnoughMaterial(nextItem.materialCost))
		{
			new NotEnoughMaterialNotifycationAdapter().show();
			return;
		}
		if (QueueManager.heroId > 0)
		{
			new UpgradeIsAlreadyInprogressNotifycationAdapter().show();
		}
		else if (userVariableController.isNotEnoughPowerStone(nextItem.powerStoneCost))
		{
			int missing = nextItem.powerStoneCost - userVariableController.powerStone;
			SpendDiamondDialog.static_Show(new UpgradeItemHeroSpendDiamondDialogAdapter(nextItem.itemId, level, missing), OverlayCanvasController.getIns().transform);
		}
		else
		{
			HomeSceneController.instance.clientUpgradeHero(nextItem.heroId, nextItem.itemId, GameUtils.getHeroItemRare(nextItem.itemId), level);
		}
		Destroy(dialog_parent);
	}
}
