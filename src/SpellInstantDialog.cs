/// <summary>
/// Instant-upgrade confirmation for a spell. The caller's cost labels the button, and a click sends
/// only the spell id to HomeSceneController.clientInstantSpell.
/// </summary>
public class SpellInstantDialog : BaseInstantDialogAdapter
{
    private int cost;
    private int spellID;

    public SpellInstantDialog(int cost, int spellID)
    {
        // cost is only displayed and is not sent with the request.
        this.cost = cost;
        this.spellID = spellID;
    }

    public override string getTitle()
    {
        return new InstantUpgradeLanguage().getText();
    }

    public override string getInfo()
    {
        return new DoYouWantInstanstSpellLanguage().getText();
    }

    public override string getButtonText()
    {
        return cost.ToString();
    }

    public override void onClickedButton()
    {
        HomeSceneController.instance.clientInstantSpell(spellID);
    }
}
