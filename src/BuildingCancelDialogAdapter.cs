/*
 * Confirms stopping a building upgrade and shows, next to the cancel label, half of the next
 * level's gold cost with a coin sprite. getInfo computes that figure into the cost field and
 * getCancel only reads it, so getInfo must run before getCancel or the label shows 0.
 */
using Sfs2X.Entities.Data;

public class BuildingCancelDialogAdapter : BaseInstantDialogAdapter
{
		private int cost;
		private BuildingV2 building;

		public BuildingCancelDialogAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
		public BuildingCancelDialogAdapter (BuildingV2 building)
		{
				this.building = building;
		}

		public override string getTitle ()
		{
				return new StopUpgradeLanguage ().getText ();
		}

		public override string getInfo ()
		{

				// Master data is read for level + 1, the next level of this building.
				ISFSObject b_info = BuildingManager.getBuildingMasterData (building.id, building.level + 1);
				int cost_p = b_info.GetInt ("gold_cost");
				// The integer division truncates before the float cast, so FloorToInt changes
				// nothing: a gold_cost of 1001 gives 500.
				cost = UnityEngine.Mathf.FloorToInt ((float)(cost_p / 2));
				return new DoYouWantCancelCost ().getText ();

		}

		public override string getButtonText ()
		{

				return new StopLanguage ().getText ();
		}

		public override UnityEngine.Sprite getIcon ()
		{

				return AtlasController.instance.uiAtlas.getSpriteByName ("Coin-1");
		}

		public override void onClickedButton ()
		{
				if (building.buildingState == BuildingState.UpgradingBuilding) {
						// The cancel request is sent only while the building is still upgrading;
						// otherwise a completion notice is shown.
						HomeSceneController.instance.clientCancelBuilding (building.id);
				} else {

						new UpgradingHasBeenCompletedNotifycationAdapter ().show ();
				}
		}

		public override string getCancel ()
		{
				return cost.ToString ();
		}
}
