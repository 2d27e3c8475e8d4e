/*
 * Confirms a diamond boost of the hero item upgrade held by the given building, at a cost chosen
 * by the caller. The click proceeds only while the building is still in the UpgradingHero state
 * and the player has enough diamonds. The boost request passes only the cost, not the building.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class HeroItemBoostDialogAdapter :BaseInstantDialogAdapter
{
		private int clientCost;
		private BuildingV2 b;

		public HeroItemBoostDialogAdapter (BuildingV2 b,int cost)
		{
				clientCost = cost;
				this.b = b;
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
