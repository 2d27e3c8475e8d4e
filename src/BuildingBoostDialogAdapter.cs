/*
 * Builds the dialog that offers to spend diamonds to speed up a building's upgrade. The
 * constructors look the building up by id through HomeSceneController; when no cost is given, they
 * derive it from the building's remaining time. On click, the handler checks the building state
 * and the diamond balance before asking the scene controller to boost.
 */
using Sfs2X.Entities.Data;

public class BuildingBoostDialogAdapter : BaseInstantDialogAdapter
{
		private BuildingV2 building;
		private int cost;

		public BuildingBoostDialogAdapter(int buildingId, int cost) : this(HomeSceneController.instance.getById(buildingId), cost) { }
		public BuildingBoostDialogAdapter(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
		/// <summary>
		/// remainTime is scaled by 1000 into the milliseconds the converter takes, and casting to
		/// long first keeps the product from overflowing int.
		/// </summary>
		private BuildingBoostDialogAdapter(BuildingV2 b) : this(b, GameUtils.exchangeMiliSecond2Diamond((long)b.remainTime * 1000L)) { }
		public BuildingBoostDialogAdapter (BuildingV2 building,int cost)
		{
				this.building = building;
				this.cost = cost;
		}

		public override void disableBoost ()
		{
				base.disableBoost ();
		}

		public override string getTitle ()
		{
				return new TitleBoostUpgradeLanguage ().getText ();
		}

		public override string getInfo ()
		{
				return new NoteBoostProgressDiamondsLanguage ().getText ();
		}

		public override string getButtonText ()
		{
				return cost.ToString ();
		}

		public override void onClickedButton ()
		{
				// If the upgrade has already finished while the dialog was open, nothing is
				// charged and a completion notice is shown instead.
				if (building.buildingState == BuildingState.UpgradingBuilding) {
						// Without enough diamonds, the player is sent to the get-more-diamonds
						// dialog and no boost is requested.
						if (!SmartFoxConnection.isEnoughDiamond (cost)) {
								GetMoreDiamondDialog.static_show (OverlayCanvasController.getIns ().transform);		
						} else {

								HomeSceneController.instance.clientBoostBuilding (building.id, cost);
								// The spend is recorded only on the branch that actually sends the
								// boost request.
								new TrackingSpendDiamond (SpendDiamondType.boost).tracking ();
						}		
				} else {

						new UpgradingHasBeenCompletedNotifycationAdapter ().show ();
				}

		}

}
