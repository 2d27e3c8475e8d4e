/// <summary>
/// Infantry warship dialog adapter: passes the building to getBuilding, titles the dialog as a
/// build at level 0 or an upgrade to level+1, and once loaded hands the building and upgrade button
/// to the tutorial flow.
/// </summary>
public class InfantryWarshipUpgradeDialogAdapter : WarshipUpgradeDialogController
{
	public InfantryWarshipUpgradeDialogAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
	public InfantryWarshipUpgradeDialogAdapter(BuildingV2 b){
		getBuilding (b);
	}

	public override void callbackAfterLoaded ()
	{
		TutorialFlowController.Instance.buildInfantryWarship2 (b, go_UpgradeButton);
	}

	public override string getTitle ()
	{
		if (b.level == 0) {
			return new TitleBuildInfantryWarship ().getText ();
		} 
		return new TitleUpgradeInfantryWarship (b.level + 1).getText ();
	}

	public override void onClicked (BaseUpgradeDialogAdapter.Type type)
	{
		base.onClicked (type);
	}
}
