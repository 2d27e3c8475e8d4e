/// <summary>
/// Fills the info dialog for the observatory: it keeps only the building, shows on line one a count
/// derived from the level, and picks the prefab folder from the level tier like the other building
/// dialogs.
/// </summary>
public class ObservatoryInfoDialogAdapter : BaseInfoDialogAdapter
{
	private BuildingV2 b;
	private int upgradeCost;
	private int instantCost;

    public ObservatoryInfoDialogAdapter(BuildingV2 b)
    {
        this.b = b;
    }

    public override string getInfoLine1Center()
    {
        return "&r;";
    }

    public override string getInfoLine1Right()
    {
        // Three per level, so a level 4 observatory shows 12.
        return (b.level * 3) + "";
    }
    
    public override string getNote()
    {
        return new NoteObservatoryInfo().getText();
    }

    public override string getTitle()
    {
        return new TitleObservatoryInfo(b).getText();
    }

    public override string getInfoLine1Left()
    {
        return new Left1ObservatoryInfo().getText();
    }

    public override string getBuildingPrefabPath()
	{
        int lv = b.level;
        int i;

        // Level 0 or below also falls through to folder 1.
        if (lv >= 10)
            i = 10;
        else if (lv >= 7)
            i = 7;
        else if (lv >= 4)
            i = 4;
        else
            i = 1;
        return string.Format("Prefabs/Buildings/Observatory/{0}/UI_Observatory", i );
	}
	
}
