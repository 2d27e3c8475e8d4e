/*
 * Offers a diamond boost when the builders are busy, by default targeting the upgrading building
 * with the smallest remaining time. The cost is computed once at construction and stored, so the
 * price on the button stays the same while the dialog is open. On click, the state and the balance
 * are re-checked before boosting.
 */
using Sfs2X.Entities.Data;

public class BuildingBoostOtherDialog : BaseInstantDialogAdapter
{
		private int clientCost;
		private BuildingV2 b_upgrading;

		/// <summary>
		/// The parameterless form picks the upgrade closest to finishing, through
		/// HomeSceneController.
		/// </summary>
		public BuildingBoostOtherDialog() : this(HomeSceneController.instance.getBuildingUpgradingHaveSmallestRemainTime()) { }
		public BuildingBoostOtherDialog(int buildingId) : this(HomeSceneController.instance.getById(buildingId)) { }
		/// <summary>
		/// Example: 90 seconds of remainTime becomes 90000 before it goes to the diamond converter;
		/// the long cast prevents int overflow.
		/// </summary>
		private BuildingBoostOtherDialog(BuildingV2 b) : this(GameUtils.exchangeMiliSecond2Diamond((long)b.remainTime * 1000L), b) { }
		public BuildingBoostOtherDialog (int cost, BuildingV2 b_upgrading)
		{
				clientCost = cost;
				this.b_upgrading = b_upgrading;
		}

		public override string getTitle ()
		{
				return new TitleBuildersAreBusyLanguage ().getText ();
		}

		public override string getInfo ()
		{
				return new DoYouWantBoostTheUpgradeLanguage ().getText ();
		}

		public override string getButtonText ()
		{
				return clientCost.ToString ();
		}

		public override void onClickedButton ()
		{
				// An upgrade that finished after the dialog opened shows a completion notice
				// rather than charging diamonds.
				if (b_upgrading.buildingState == BuildingState.UpgradingBuilding) {
						if (!SmartFoxConnection.isEnoughDiamond (clientCost)) {
								GetMoreDiamondDialog.static_show (OverlayCanvasController.getIns ().transform);		
						} else {

								HomeSceneController.instance.clientBoostBuilding (b_upgrading.id, clientCost);

						}		
				} else {

						new UpgradingHasBeenCompletedNotifycationAdapter ().show ();
				}
		}
}
