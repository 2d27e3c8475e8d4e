/*
 * Offers a diamond boost when the sages are busy, targeting the building found by
 * BuildingId.IdForge. Without arguments, the cost comes from the forge's remaining time at
 * construction and then stays fixed. On click, the UpgradingHero state and the diamond balance are
 * re-checked before the boost is requested.
 */
using Sfs2X.Entities.Data;

public class HeroItemBoostOtherDialogAdapter : BaseInstantDialogAdapter
{
		private int clientCost;
		private BuildingV2 b;

		public HeroItemBoostOtherDialogAdapter() : this(HomeSceneController.instance.getById((int)BuildingId.IdForge)) { }
		/// <summary>
		/// Uses the same conversion as the building adapters: 30 seconds of remainTime becomes
		/// 30000 before it is turned into diamonds.
		/// </summary>
		private HeroItemBoostOtherDialogAdapter(BuildingV2 b) : this(b, GameUtils.exchangeMiliSecond2Diamond((long)b.remainTime * 1000L)) { }
		public HeroItemBoostOtherDialogAdapter (BuildingV2 b, int cost)
		{
				this.b = b;
				clientCost = cost;
		}

		public override string getTitle ()
		{
				return new SagesAreBusyLanguage ().getText ();
		}

		public override string getInfo ()
		{
				return new DoYouWantBoostItemLanguage ().getText ();
		}

		public override string getButtonText ()
		{
				return clientCost.ToString ();
		}

		public override void onClickedButton ()
		{
				if (b.buildingState == BuildingState.UpgradingHero) {
						if (!SmartFoxConnection.isEnoughDiamond (clientCost)) {
								GetMoreDiamondDialog.static_show (OverlayCanvasController.getIns ().transform);		
						} else {
			
								HomeSceneController.instance.clientBoostHero (clientCost);
						}	
				} else {
						new UpgradingHasBeenCompletedNotifycationAdapter ().show ();
				}

		}
}
