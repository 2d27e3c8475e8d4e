/// <summary>
/// Supporter warship dialog adapter: passes the building to getBuilding and titles the dialog as a
/// build at level 0, else as an upgrade to level+1.
/// </summary>
public class SupporterWarshipUpgradeDialogAdapter : WarshipUpgradeDialogController
{
	public SupporterWarshipUpgradeDialogAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
	public SupporterWarshipUpgradeDialogAdapter(BuildingV2 b){
		getBuilding (b);
	}

	public override string getTitle ()
	{
		if (b.level == 0) {
			return new TitleBuildSupporterWarship ().getText ();
		} 
		return new TitleUpgradeSupportWarship (b.level + 1).getText ();
	}
}
