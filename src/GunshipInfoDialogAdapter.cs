/// <summary>
/// Fills the info dialog for a gunship: the constructor keeps the building and its GunshipV2 view,
/// the prefab folder follows the level tier, and line one pairs a localized label with the
/// formatted maximum mana.
/// </summary>
public class GunshipInfoDialogAdapter : BaseInfoDialogAdapter
{
	private BuildingV2 b;
	private GunshipV2 g;

    public GunshipInfoDialogAdapter(BuildingV2 b)
    {
        this.b = b;
        g = b as GunshipV2;
    }

    public override string getBuildingPrefabPath()
	{
        int lv = b.level;
        int i;

        // Tiers step at 4, 7 and 10, so level 3 gives folder 1 and level 12 gives folder 10.
        if (lv >= 10)
            i = 10;
        else if (lv >= 7)
            i = 7;
        else if (lv >= 4)
            i = 4;
        else
            i = 1;
        return string.Format("Prefabs/Buildings/Gunship/{0}/UI_Gunship", i );
	}

    public override string getInfoLine1Left()
    {
        return new Left1GunShipInfo().getText();
    }

    public override string getInfoLine1Center()
    {
        return "&m;";
    }

    public override string getInfoLine1Right()
    {
        return GameUtils.formatNumber(g.getMaxMana(false));
    }

    public override string getNote()
    {
        return new NoteGunShipInfo().getText();
    }

    public override string getTitle()
    {
        return new TitleGunShipInfo(b).getText();
    }
    
}
