/*
 * Backs the spend-diamond dialog for reinforcing a whole list of units when gold runs short. Every
 * figure is read live from the shared UnitPriceCalculator instead of a cached field, so no call
 * order is needed. onClick charges the gold fee and diamonds through baseReinforcement and then
 * has the owning ReinForceDialog refresh its calculator.
 */
using System.Collections.Generic;
using UnityEngine;

public class ReinforceAllSpendDiamond : BaseSpendDiamondDialogAdapter
{
    private List<ReinforcementObject> list;
    private BaseReinforcement baseReinforcement;
    private UnitPriceCalculator unitPriceCaculator;
    private ReinForceDialog dialog;

    public ReinforceAllSpendDiamond(List<ReinforcementObject> list, BaseReinforcement baseReinforcement, UnitPriceCalculator caculator, ReinForceDialog dialog)
    {
        this.list = list;
        this.baseReinforcement = baseReinforcement;
        this.unitPriceCaculator = caculator;
        this.dialog = dialog;
    }

    public override int getIcon()
    {
        return (int)ResourceType.gold;
    }

    public override string getMissingResource()
    {
        return GameUtils.formatNumber(unitPriceCaculator.getMissingGold());
    }

    public override string getDiamondCost()
    {
        return GameUtils.formatNumber(unitPriceCaculator.getDiamonds());
    }

    public override void onClick()
    {
        // The same calculator value is used for the check and for the charge passed to
        // reinforceAll.
        if (SmartFoxConnection.isEnoughDiamond(unitPriceCaculator.getDiamonds()))
        {
            baseReinforcement.reinforceAll(list, unitPriceCaculator.getGoldFee(), unitPriceCaculator.getDiamonds());
            // Runs after reinforceAll so the calculator is refreshed only once the charge has been
            // sent.
            dialog.updateUnitPriceCaculator();
            new TrackingSpendDiamond(SpendDiamondType.reinforce).tracking();
        }
        else
        {
            // A shortfall opens the shop on its diamond tab, not the GetMoreDiamondDialog that
            // most other adapters here open.
            ShopDialog.getIns().show(OverlayCanvasController.getIns().transform, ShopDialog.TypeShop.Diamond);
        }
    }
}
