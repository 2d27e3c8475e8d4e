/*
 * Shared upgrade panel. The widget methods write the instant-cost, upgrade-cost and time texts and
 * return this for chaining. The application methods compute those values for a spell, unit or hero
 * item. Start localizes both button labels and turns clicks into onUserClick events tagged Instant
 * or Upgrade, leaving the action to listeners. A cost turns red when the player cannot pay at the
 * moment of the call.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.Serialization;

/// <summary>
/// Common behaviour cua 1 UI co kha nang upgrade
/// </summary>
[DisallowMultipleComponent]
public class UpgradeCommonBehaviour : MonoBehaviour
{
    [SerializeField]
    private Text diamondCostText;
    [SerializeField]
    private Text upgradeCostText;
    [SerializeField]
    private Text instantButtonText;
    [SerializeField]
    private Text upgradeButtonText;
    [SerializeField]
    private Text timeText;
    [FormerlySerializedAs("instantButton")]
    [SerializeField]
    private Button _instantButton;

    [FormerlySerializedAs("upgradeButton")]
    [SerializeField]
    private Button _upgradeButton;

    /// <summary>
    /// Public, while the upgrade button stays private, so only the instant button can be reached
    /// from outside.
    /// </summary>
    public Button instantButton
    {
        get
        {
            return this._instantButton;
        }
    }

    private Button upgradeButton
    {
        get
        {
            return this._upgradeButton;
        }
    }

    /// <summary>
    /// Created with the component, so owners can add listeners before Start has run.
    /// </summary>
    public readonly OnClick onUserClick = new OnClick();
    public class OnClick : UnityEvent<ClickType> { }

    public enum ClickType
    {
        Instant,
        Upgrade,
    }

    void Start()
    {
        this.instantButtonText.text = new TextInstant().getText();
        this.upgradeButtonText.text = new TextUpgrade().getText();
        this.instantButton.onClick.AddListener(delegate
        {
            this.onUserClick.Invoke(ClickType.Instant);
        });
        this.upgradeButton.onClick.AddListener(delegate
        {
            this.onUserClick.Invoke(ClickType.Upgrade);
        });
    }

    #region Widget api

    /// <summary>
    /// Add du lieu instant cost
    /// </summary>
    /// <param name="instantCost"></param>
    /// <param name="isEnough">is Enough so the text will appear as normal else red text color</param>
    /// <returns></returns>
    public UpgradeCommonBehaviour withInstantCost(int instantCost, bool isEnough)
    {
        // The red tags rely on the Text having rich text enabled; otherwise they show literally.
        if (isEnough)
        {
            this.diamondCostText.text = instantCost.ToString();
        }
        else
        {
            this.diamondCostText.text = "<color=red>" + instantCost.ToString() + "</color>";
        }
        return this;
    }

    /// <summary>
    /// Add du lieu upgrade cost
    /// </summary>
    /// <param name="upgradeCost"></param>
    /// <param name="isEnough">is Enough so the text will appear as normal else red text color</param>
    /// <returns></returns>
    public UpgradeCommonBehaviour withUpgradeCost(int upgradeCost, bool isEnough)
    {
        if (isEnough)
        {
            this.upgradeCostText.text = upgradeCost.ToString();
        }
        else
        {
            this.upgradeCostText.text = "<color=red>" + upgradeCost.ToString() + "</color>";
        }
        return this;
    }

    /// <summary>
    /// add du lieu thoi gian upgrade
    /// </summary>
    /// <param name="timeInMilis"></param>
    /// <returns></returns>
    public UpgradeCommonBehaviour withTime(long timeInMilis)
    {
        // The duration is formatted from milliseconds; withSpell and withUnit pass upTime here
        // unchanged.
        this.timeText.text = GameUtils.formatDateTimeWithMilis(timeInMilis);
        return this;
    }

    #endregion Widget api

    #region Application api
    public void withSpell(SFSSpell sfsSpell)
    {
        // Reads the entry keyed one above the current spellIdWithLevel, so the panel shows the
        // costs of the next upgrade, not the current state.
        MSpell mSpell = MasterDataController.instance.spellDatas[sfsSpell.spellIdWithLevel + 1];
        // The diamond cost for finishing at once is derived from both the gold cost and the
        // upgrade time.
        int instantCost = GameUtils.getInstantCost(mSpell.upCost, mSpell.upTime);
        bool isEnough = SmartFoxConnection.getIns().userVariableController.isEnoughDiamond(instantCost);
        this.withInstantCost(instantCost, isEnough);
        // isEnough is reused: first it holds diamond affordability for the instant cost, then gold
        // affordability for upCost.
        isEnough = SmartFoxConnection.getIns().userVariableController.isEnoughGold(mSpell.upCost);
        this.withUpgradeCost(mSpell.upCost, isEnough);
        this.withTime(mSpell.upTime);
    }

    public void withUnit(SFSUnit sfsUnit)
    {
        // Same next-entry lookup as withSpell, keyed by unitIdWithLevel + 1.
        MUnit mUnit = MasterDataController.instance.unitDatas[sfsUnit.unitIdWithLevel + 1];
        int instantCost = GameUtils.getInstantCost(mUnit.upCost, mUnit.upTime);
        bool isEnough = SmartFoxConnection.getIns().userVariableController.isEnoughDiamond(instantCost);
        this.withInstantCost(instantCost, isEnough);
        isEnough = SmartFoxConnection.getIns().userVariableController.isEnoughGold(mUnit.upCost);
        this.withUpgradeCost(mUnit.upCost, isEnough);
        this.withTime(mUnit.upTime);
    }
    public void withHeroItem(MHeroItem nextHeroItem)
    {
        // Hero items carry a ready-made instantCost, their upgrade is paid in power stones rather
        // than gold, and evolTime is the duration.
        bool isEnough = SmartFoxConnection.getIns().userVariableController.isEnoughDiamond(nextHeroItem.instantCost);
        this.withInstantCost(nextHeroItem.instantCost, isEnough);
        isEnough = SmartFoxConnection.getIns().userVariableController.isEnoughPowerStone(nextHeroItem.powerStoneCost);
        this.withUpgradeCost(nextHeroItem.powerStoneCost, isEnough);
        this.withTime(nextHeroItem.evolTime);
    }
    #endregion Application api
}
