/*
 * Feeds the instant dialog for summoning an elite unit. Title and question come from two language
 * classes, and the button shows the cost given to the constructor.
 */
using System;
using Sfs2X.Entities.Data;

public class EliteCreateInstantDialogAdapter : BaseInstantDialogAdapter
{
    private int cost;
    private int unitType;

    public EliteCreateInstantDialogAdapter(int unitType, int cost)
    {
        this.cost = cost;
        this.unitType = unitType;
    }

    override public String getTitle()
    {
        return new InstantCreateEliteLanguage().getText();
    }
    override public String getInfo()
    {
        return new DoYouWantInstantCreateEliteLanguage().getText();
    }
    override public String getButtonText()
    {
        return cost.ToString();
    }
    override public void onClickedButton()
    {
    }
}
