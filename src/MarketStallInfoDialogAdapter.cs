/// <summary>
/// Fills the info dialog for a market stall: the constructor keeps the building and its
/// MarketStallV2 view, line one shows hourly gold production, line two the most gold it can hold,
/// and the prefab path comes from the level tier.
/// </summary>
public class MarketStallInfoDialogAdapter : BaseInfoDialogAdapter
{
	private BuildingV2 b;
	private MarketStallV2 m;

    public MarketStallInfoDialogAdapter(BuildingV2 b)
    {
        this.b = b;
        m = b as MarketStallV2;
    }

    public override string getInfoLine1Left()
    {
        return new Left1MarketStallInfo().getText();
    }

    public override string getInfoLine1Center()
    {
        return "&g;";
    }

    public override string getInfoLine1Right()
    {
        return GameUtils.formatNumber( m.getGoldPerHour(false) );
    }

    public override string getInfoLine2Left()
    {
        return new Left2MarketStallInfo().getText();
    }

    public override string getInfoLine2Center()
    {
        return "&g;";
    }

    public override string getInfoLine2Right()
    {
        // Unlike line one, this value is concatenated raw instead of going through
        // GameUtils.formatNumber.
        return m.getHoldMax(false) + "";
    }
    
    public override string getNote()
    {
        return new NoteMarketStallInfo().getText();
    }

    public override string getTitle()
    {
        return new TitleMarketStallInfo(b).getText();
    }

    public override string getBuildingPrefabPath()
	{
        int lv = b.level;
        int i;

        // Same thresholds as the other building dialogs; level 5 selects folder 4.
        if (lv >= 10)
            i = 10;
        else if (lv >= 7)
            i = 7;
        else if (lv >= 4)
            i = 4;
        else
            i = 1;

        return string.Format("Prefabs/Buildings/MarketStall/{0}/UI_MarketStall", i);
    }
}
