/*
 * Confirmation dialog for paying diamonds to speed up a spell upgrade, with the cost and spell id
 * supplied by the caller. A click boosts that spell only while the building is still in the
 * UpgradingSpell state. If the upgrade has already finished, a completion notice appears instead.
 */
using UnityEngine;

public class SpellBoostDialogAdapter : BaseInstantDialogAdapter
{
    private int clientCost;
    private int spellId;

    public BuildingV2 b;

    public SpellBoostDialogAdapter(BuildingV2 b, int cost, int spellId)
    {
        this.b = b;
        this.clientCost = cost;
        this.spellId = spellId;
    }

    public override string getTitle()
    {
        return new TitleBoostUpgradeLanguage().getText();
    }

    public override string getInfo()
    {
        return new NoteBoostProgressDiamondsLanguage().getText();
    }

    public override string getButtonText()
    {
        return clientCost.ToString();
    }

    public override void onClickedButton()
    {
        if (b.buildingState == BuildingState.UpgradingSpell)
        {
            HomeSceneController.instance.clientBoostSpell(spellId, clientCost);
        }
        else
        {
            new UpgradingHasBeenCompletedNotifycationAdapter().show();
        }
    }
}
