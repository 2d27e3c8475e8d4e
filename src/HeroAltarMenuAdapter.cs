/// <summary>
/// Offers a single hero button for an altar building, which opens the hero-choosing dialog for that
/// building. Labels come from the base class, and every click clears the scene selection.
/// </summary>
public class HeroAltarMenuAdapter : BaseMenuAdapter {
    private BuildingV2 building;

    /// <summary>
    /// Altars are found with getAltarById rather than the general getById used by the other menus.
    /// </summary>
    public HeroAltarMenuAdapter(int buildingId) : this(HomeSceneController.instance.getAltarById(buildingId)) { }
    public HeroAltarMenuAdapter(BuildingV2 building) {
        this.building = building;
    }

    public override string[] getButtonList() {
        return new string[] {
            "Button-Hero-Normal",
            null,
            null,
            null
        };
    }

    public override string getText(string buttonType) {
        return base.getText(buttonType);
    }

    public override void onClickedOn(string buttonType) {
        if (string.Equals("Button-Hero-Normal", buttonType)) {
            ShowDialogController.showChooseHeroDialog(this.building);
        }
        HomeSceneController.instance.unSelectedGameObject();
    }
}
