/// <summary>
/// Confirms finishing a building upgrade instantly. The caller supplies the diamond cost shown on
/// the button. Clicking sends the instant request for the building's id through
/// HomeSceneController, then records a diamond spend of the instant type.
/// </summary>
public class BuildingInstantDialogAdapter : BaseInstantDialogAdapter
{
		private BuildingV2 building;
		private int cost;

		public BuildingInstantDialogAdapter(int buildingId, int cost) : this(HomeSceneController.instance.getById(buildingId), cost) { }
		public BuildingInstantDialogAdapter (BuildingV2 building,int cost)
		{
				this.building = building;
				this.cost = cost;
		}

		public override string getTitle ()
		{
				return new InstantUpgradeLanguage ().getText ();
		}

		public override string getInfo ()
		{
				return new DoYouWantIntantsBuildingLanguage ().getText ();
		}

		public override string getButtonText ()
		{
				return cost.ToString ();
		}

		public override void onClickedButton ()
		{

				HomeSceneController.instance.clientInstantBuilding (building.id);
				new TrackingSpendDiamond (SpendDiamondType.instant).tracking ();
		}
}
