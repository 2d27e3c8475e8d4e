/*
 * Confirmation dialog for stopping the spell upgrade queued in QueueManager. The constructor looks
 * up that spell level's entry and shows half its upgrade cost, rounded down, on the cancel side
 * with a coin icon. A click cancels only while the academy is still upgrading a spell.
 */
using Sfs2X.Entities.Data;
using UnityEngine;

public class SpellCancelDialogAdapter : BaseInstantDialogAdapter
{
    private int cost;
    private AcademyV2 academy;

    public SpellCancelDialogAdapter(AcademyV2 academy)
    {
        this.academy = academy;
        int id = UnitManager.getID(QueueManager.spellType, QueueManager.spellLv);
        ISFSObject spellData = RuntimeCenterData.SPELL.GetSFSObject(id.ToString());
        // If the table has no entry for the id, the displayed amount is 0.
        if (spellData == null)
        {
            this.cost = 0;
            return;
        }

        int upCost = spellData.GetInt("up_cost");
        // Halved and floored, so an up_cost of 15 gives 7.5, shown as 7.
        this.cost = Mathf.FloorToInt(upCost / 2f);
    }

    public override string getTitle()
    {
        return new StopUpgradeLanguage().getText();
    }

    public override string getInfo()
    {
        return new DoYouWantCancelCost().getText();
    }

    public override string getCancel()
    {
        return cost.ToString();
    }

    public override string getButtonText()
    {
        return new CancelLanguage().getText();
    }

    public override Sprite getIcon()
    {
        return AtlasController.instance.uiAtlas.getSpriteByName("Coin-1");
    }

    public override void onClickedButton()
    {
        if (academy.buildingState == BuildingState.UpgradingSpell)
        {
            // Cancels by QueueManager.spellType, not by anything stored in this dialog.
            HomeSceneController.instance.clientCancelSpell(QueueManager.spellType);
        }
        else
        {
            new UpgradingHasBeenCompletedNotifycationAdapter().show();
        }
    }
}
