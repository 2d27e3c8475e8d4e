/*
 * Confirms stopping the forge's hero item upgrade and shows half of the item's upStone value next
 * to the cancel label, using the Power_Stone_1 sprite. getCancel looks the item up in
 * RuntimeCenterData.ITEM, keyed by the item id as a string, on each call.
 */
using Sfs2X.Entities.Data;

public class HeroItemCancelDialogAdapter : BaseInstantDialogAdapter
{

		private int cost;
		private ForgeV2 f;

		public HeroItemCancelDialogAdapter (ForgeV2 f)
		{
				this.f = f;
		}

		public override string getTitle ()
		{
				return new StopUpgradeLanguage ().getText ();
		}

		public override string getInfo ()
		{
				return new DoYouWantStopPowerStoneLanguage ().getText ();
		}

		public override string getCancel ()
		{
				ISFSObject itemObj = RuntimeCenterData.ITEM.GetSFSObject (f.itemID.ToString ());
				int upStone = itemObj.GetInt ("upStone");
				// The integer division rounds down: an upStone of 7 gives 3.
				cost =  upStone / 2;
				return cost.ToString ();
		}

		public override string getButtonText ()
		{
				return new CancelLanguage ().getText ();
		}

		public override UnityEngine.Sprite getIcon ()
		{
				return AtlasController.instance.uiAtlas.getSpriteByName ("Power_Stone_1");
		}

		public override void onClickedButton ()
		{
				// The cancel request goes out only while the forge is still upgrading; a finished
				// upgrade shows a completion notice instead.
				if (f.buildingState == BuildingState.UpgradingHero) {
						HomeSceneController.instance.clientCancelHero ();
				} else {

						new UpgradingHasBeenCompletedNotifycationAdapter ().show ();
				}
		}
}
