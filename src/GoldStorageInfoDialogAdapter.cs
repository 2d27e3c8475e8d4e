/// <summary>
/// Fills the info dialog for a gold storage building: the constructor keeps the building and its
/// GoldStorageV2 view, the prefab path follows the level tier, and line one shows the formatted
/// maximum gold held.
/// </summary>
public class GoldStorageInfoDialogAdapter : BaseInfoDialogAdapter
{
	private BuildingV2 b;
	private GoldStorageV2 g;

    public GoldStorageInfoDialogAdapter(BuildingV2 b)
    {
        this.b = b;
        g = b as GoldStorageV2;
    }

    public override string getBuildingPrefabPath()
	{
        int lv = b.level;
        int i;

        // Levels map to tiers 1, 4, 7 or 10; level 8 picks 7, giving
        // Prefabs/Buildings/GoldStorage/7/UI_GoldStorage.
        if (lv >= 10)
            i = 10;
        else if (lv >= 7)
            i = 7;
        else if (lv >= 4)
            i = 4;
        else
            i = 1;

        return string.Format("Prefabs/Buildings/GoldStorage/{0}/UI_GoldStorage", i);
	}

    public override string getInfoLine1Center()
    {
        return "&g;";
    }

    public override string getInfoLine1Right()
    {
        return GameUtils.formatNumber( g.getHoldMax(false) );
    }

    public override string getNote()
    {
        return new NoteGoldStorageInfo().getText();
    }

    public override string getTitle()
    {
        return new TitleGoldStorageInfo(b).getText();
    }

    public override string getInfoLine1Left()
    {
        return new Left1GoldStorageInfo().getText();
    }
    
}
