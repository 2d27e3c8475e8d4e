/// <summary>
/// Skirmisher warship dialog adapter: passes the building to getBuilding and titles the dialog as a
/// build at level 0, else as an upgrade to level+1; clicks go straight to the base handler.
/// </summary>
public class SkirmisherWarshipUpgradeDialogAdapter : WarshipUpgradeDialogController
{
	public SkirmisherWarshipUpgradeDialogAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
	public SkirmisherWarshipUpgradeDialogAdapter(BuildingV2 b){
		getBuilding (b);
	}

	public override string getTitle ()
	{
		if (b.level == 0) {
			return new TitleBuildSkirmisherWarship ().getText ();
		} 
		return new TitleUpgradeSkirmisherWarship (b.level + 1).getText ();
	}

	public override void onClicked (BaseUpgradeDialogAdapter.Type type)
	{
		base.onClicked (type);
	}
}
