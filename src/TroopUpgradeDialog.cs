using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The research panel of the academy dialog for one unit or spell: the next level's gold cost and
/// time. Researching closes the academy dialog.
/// </summary>
public class TroopUpgradeDialog : MonoBehaviour
{
    public Text nameText;
    public Text levelText;
    public Text costText;
    public Text timeText;
    public Button btnUpgrade;

    [HideInInspector]
    public BuildingV2 building;
    [HideInInspector]
    public GameObject dialog_parent;

    private int type;
    private int upCost;
    private bool blnUnit;

    /// <summary>
    /// o is the row of the current level (RuntimeCenterData.UNIT or SPELL); ids are type * 100 + level.
    /// </summary>
    public void setData(ISFSObject o, bool blnUnit)
    {
        this.blnUnit = blnUnit;
        int id = o.GetInt("id");
        type = UnitManager.getType(id);
        ISFSObject next = (blnUnit ? RuntimeCenterData.UNIT : RuntimeCenterData.SPELL).GetSFSObject((id + 1).ToString());
        upCost = next.GetInt("up_cost");

        string lv = new LvLanguage().getText();
        nameText.text = UnitNameResolver.resolve(type * 100).getText();
        levelText.text = lv + UnitManager.getLv(id) + " to " + lv + (UnitManager.getLv(id) + 1);
        costText.text = string.Format(SmartFoxConnection.isEnoughGold(upCost) ? "{0}" : "<color=red>{0}</color>", GameUtils.formatNumber(upCost));
        timeText.text = GameUtils.formatDateTimeWithMilis(next.GetInt("up_time"));
        btnUpgrade.onClick.AddListener(onBtnUpgrade);
    }

    /// <summary>
    /// Units and spells share the academy's one research at a time; missing gold is offered for
    /// diamonds.
    /// </summary>
    void onBtnUpgrade()
    {
        SoundEffectController.spawn0(SoundType.Button);
        if (QueueManager.unitType > 0 || QueueManager.spellType > 0)
        {
            new UnitIsUpgradingNotifycationAdapter().show();
        }
        else if (!SmartFoxConnection.isEnoughGold(upCost))
        {
            int missing = upCost - SmartFoxConnection.gold;
            BaseSpendDiamondDialogAdapter adapter = blnUnit
                ? new UpgradeUnitSpendDiamondDialogAdapter(type, missing)
                : new UpgradeSpellSpendDiamondDialogController(type, missing);
            SpendDiamondDialog.static_Show(adapter, OverlayCanvasController.getIns().transform);
        }
        else if (blnUnit)
        {
            HomeSceneController.instance.clientUpgradeUnit(type);
        }
        else
        {
            HomeSceneController.instance.clientUpgradeSpell(type);
        }
        Destroy(dialog_parent);
    }
}
