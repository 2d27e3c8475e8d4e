/*
 * Backs the spend-diamond dialog for reinforcing units across all army queues. onClick splits the
 * given objects by army type and hands each group to its queue with zero fees, then charges the
 * whole gold fee and diamond cost once through the infantry queue with an empty list. Prices are
 * read live from the UnitPriceCalculator.
 */
using System.Collections.Generic;
using UnityEngine;

public class ReinforceSpendDiamondDialog : BaseSpendDiamondDialogAdapter
{
    private UnitPriceCalculator unitPriceCalculator;
    private List<ReinforcementObject> list;
    private ReinforceButton _reinforceAllButton;

    /// <summary>
    /// reinforceAllButton may be left null, in which case no button is rechecked after the spend.
    /// </summary>
    public ReinforceSpendDiamondDialog(List<ReinforcementObject> list, UnitPriceCalculator caculator, ReinforceButton reinforceAllButton = null)
    {
        this.unitPriceCalculator = caculator;
        this.list = list;
        this._reinforceAllButton = reinforceAllButton;
    }

    public override int getIcon()
    {
        return (int)ResourceType.gold;
    }

    public override string getMissingResource()
    {
        return GameUtils.formatNumber(unitPriceCalculator.getMissingGold());
    }

    public override string getDiamondCost()
    {
        return GameUtils.formatNumber(unitPriceCalculator.getDiamonds());
    }

    public override void onClick()
    {
        if (SmartFoxConnection.isEnoughDiamond(unitPriceCalculator.getDiamonds()))
        {
            ReinforcementObject item = null;
            List<ReinforcementObject> list1 = new List<ReinforcementObject>();

            // k runs over army types 1 to 4, and list1 is cleared and refilled on each pass;
            // objects whose unitTypeId / 10 falls outside 1 to 4 go to no queue.
            for (int k = 1; k <= 4; k++)
            {
                list1.Clear();
                for (int i = 0; i < list.Count; i++)
                {
                    item = list[i];
                    // Integer division takes the tens digit as the army type, e.g. unitTypeId 23
                    // gives 23 / 10 = 2.
                    if (item.unitTypeId / 10 == k)
                    {
                        list1.Add(item);
                    }
                }
                // Passing 0 gold and 0 diamonds keeps the per-queue calls from charging; the
                // single charge follows below.
                ReinforcementController.instance.reinforceList.getReinforcementQueue((ArmyType)k).reinforceAll(list1, 0, 0);
            }
            ReinforcementController.instance.reinforceList.infantry.reinforceAll(new List<ReinforcementObject>(), unitPriceCalculator.getGoldFee(), unitPriceCalculator.getDiamonds());
            if (_reinforceAllButton != null)
            {
                _reinforceAllButton.check();
            }
            // Counts every object given, including any that matched no queue.
            new ReinforceAllTracking(list.Count).tracking();
            new TrackingSpendDiamond(SpendDiamondType.reinforce).tracking();
        }
        else
        {
            ShopDialog.getIns().show(OverlayCanvasController.getIns().transform, ShopDialog.TypeShop.Diamond);
        }
    }
}
