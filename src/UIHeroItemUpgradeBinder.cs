/*
 * Drives the upgrade button for a hero item. Setting nextHeroItem shows its power-stone cost, in
 * red when short, and its upgrade time. A click walks a fixed chain of checks before sending
 * heroUp: materials, then the HERO_BUILDER building being upgraded, then the hero builder being
 * busy, then power stones. The first failing check opens its own dialog. Every branch except the
 * material notice destroys the configured dialog object.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;

/// <summary>
/// Provide button upgrade item hero
/// </summary>
/// Attach so to an button in item hero dialog
[RequireComponent(typeof(Button))]
[DisallowMultipleComponent]
public class UIHeroItemUpgradeBinder : MonoBehaviour
{
    [SerializeField]
    private GameObject willDestroyGameObject;
    [SerializeField]
    private Text powerStoneCostText;
    [SerializeField]
    private Text upTimeText;

    /// <summary>
    /// Has no getter; only the setter and onClick use it, so it must be set before any click.
    /// </summary>
    private MHeroItem _nextHeroItem;

    public MHeroItem nextHeroItem
    {
        set
        {
            _nextHeroItem = value;
            // The cost colour reflects the balance at set time only.
            bool isEnough = SmartFoxConnection.getIns().userVariableController.isEnoughPowerStone(_nextHeroItem.powerStoneCost);
            if (isEnough)
            {
                this.powerStoneCostText.text = _nextHeroItem.powerStoneCost.ToString();
            }
            else
            {
                this.powerStoneCostText.text = "<color=red>" + _nextHeroItem.powerStoneCost.ToString() + "</color>";
            }
            // evolTime is passed to the formatter as milliseconds.
            this.upTimeText.text = GameUtils.formatDateTimeWithMilis(_nextHeroItem.evolTime);
        }
    }

    UserVariableController userVariableController
    {
        get
        {
            return SmartFoxConnection.getIns().userVariableController;
        }
    }

    void Start()
    {
        GetComponent<Button>().onClick.AddListener(onClick);
    }

    void onClick()
    {
        if (this.userVariableController.notEnoughMaterial(this._nextHeroItem.materialCost))
        {
            new NotEnoughMaterialNotifycationAdapter().show();
        } else if (SmartFoxConnection.getIns().userBuilder.isUpgradeBuilding((int)BuildingId.HERO_BUILDER))
        {
            // Reached while the HERO_BUILDER building is upgrading; a boost dialog for that
            // building opens instead of the item upgrade starting.
            BuildingBoostOtherDialog dialog = new BuildingBoostOtherDialog((int)BuildingId.HERO_BUILDER);
            InstantDialog.static_Show(dialog, OverlayCanvasController.getIns().transform);
            close();
        }
        else if (SmartFoxConnection.getIns().userBuilder.isHeroBuilderBusy)
        {
            HeroItemBoostOtherDialogAdapter dialogAdapter = new HeroItemBoostOtherDialogAdapter();
            InstantDialog.static_Show(dialogAdapter, OverlayCanvasController.getIns().transform);
            close();
        }
        else if (this.userVariableController.isNotEnoughPowerStone(this._nextHeroItem.powerStoneCost))
        {
            // Shortfall passed to the diamond-spend dialog: a cost of 500 with 320 owned gives
            // 180.
            int needPowerStone = _nextHeroItem.powerStoneCost - this.userVariableController.powerStone;
            UpgradeItemHeroSpendDiamondDialogAdapter adapter = new UpgradeItemHeroSpendDiamondDialogAdapter(_nextHeroItem.itemId, needPowerStone);
            SpendDiamondDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
            close();
        }
        else
        {
            HeroMessage.Upgrade.InputMessage sendData = HeroMessage.Upgrade.InputMessage.builder().
                withHeroId(_nextHeroItem.heroId).
                withHeroItemType(_nextHeroItem.itemType).
                build();
            // A false return only shows the busy notice; the dialog closes either way and no retry
            // is made.
            bool success = SmartFoxConnection.getIns().sendMessageInQueue("heroUp", sendData);
            if (!success)
            {
                new NetworkMessageQueueBusyNotificationAdapter().show();
            }
            close();
        }
    }

    void close()
    {
        if (willDestroyGameObject != null)
        {
            Destroy(willDestroyGameObject);
        }
    }
}
