/// <summary>
/// Fills the tower info dialog for a cannon tower: both constructors end in getTower, then the
/// getters return localized labels and line two's right side prints t's radius.
/// </summary>
public class CannonTowerInfoDialogAdapter : TowerInfoDialogAdapter
{
    /// <summary>
    /// Looks the id up through the home scene controller and hands the resulting building to the
    /// other constructor.
    /// </summary>
    public CannonTowerInfoDialogAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
    public CannonTowerInfoDialogAdapter(BuildingV2 b)
    {
        getTower(b);
    }

    public override string getInfoLine1Center()
    {
        return "&rak;";
    }

    public override string getInfoLine2Center()
    {
        return "&rak;";
    }

    public override string getInfoLine2Right()
    {
        return t.getRadius(false) + "";
    }

    public override string getInfoLine1Left()
    {
        return new PhysicRangedATKInfo().getText();
    }

    public override string getInfoLine2Left()
    {
        return new EffectRangeInfo().getText();
    }

    public override string getNote()
    {
        return new NoteCannonTowerInfo().getText();
    }

    public override string getTitle()
    {
        return new TitleCannonTowerInfo(b).getText();
    }
}
