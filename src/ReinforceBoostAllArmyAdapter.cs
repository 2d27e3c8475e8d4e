/// <summary>
/// Backs a dialog whose title and body come from language classes and whose button shows a diamond
/// price fixed at construction. A click boosts all four troop queues, or opens the diamond shop
/// instead.
/// </summary>
public class ReinforceBoostAllArmyAdapter : BaseInstantDialogAdapter
{

    private int diamondCost;
    public ReinforceBoostAllArmyAdapter(int diamondCost)
    {
        this.diamondCost = diamondCost;
    }
    public override string getTitle()
    {
        return new TitleBoostReinforce().getText();
    }

    public override string getInfo()
    {
        return new NoteBoostReinforceLanguage().getText();
    }

    public override string getButtonText()
    {
        return diamondCost.ToString();
    }

    public override void onClickedButton()
    {
        if (SmartFoxConnection.isEnoughDiamond(diamondCost))
        {
            // Only the infantry call carries the price; skirmisher, supporter and cavalry are
            // passed 0. With a diamondCost of 30, the calls are 30, 0, 0, 0.
            ReinforcementController.instance.reinforceList.infantry.boostQueue(diamondCost);
            ReinforcementController.instance.reinforceList.skirmisher.boostQueue(0);
            ReinforcementController.instance.reinforceList.supporter.boostQueue(0);
            ReinforcementController.instance.reinforceList.cavalry.boostQueue(0);
        }
        else
        {
            ShopDialog.getIns().show(
                OverlayCanvasController.getIns().transform, ShopDialog.TypeShop.Diamond);
        }

    }

}
