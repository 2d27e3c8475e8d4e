/// <summary>
/// Cavalry warship dialog adapter: passes the building to getBuilding and titles the dialog as a
/// build at level 0, else as an upgrade to level+1.
/// </summary>
public class CavalryWarshipUpgradeDialogAdapter : WarshipUpgradeDialogController
{
	public CavalryWarshipUpgradeDialogAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
	public CavalryWarshipUpgradeDialogAdapter(BuildingV2 b){
		getBuilding (b);
	}

	public override string getTitle ()
	{
		if (b.level == 0) {
			return new TitleBuildCavalryWarship ().getText ();
		} 
		return new TitleUpgradeCavarlyWarship (b.level + 1).getText ();
	}
}
