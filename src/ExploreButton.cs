/*
 * Floating "Explore" button over a cloud region that can be bought. While shown, it follows the
 * region's buy anchor on screen and shrinks as the camera zooms out. A click buys the region with
 * gold, or opens a diamond-spend dialog for the shortfall, and the map selection is cleared either
 * way.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;

public class ExploreButton : FloatingButtonOnLand {
	private EnvironmentLand region;
	public Text textPrice;
	private Vector3 moveExplore;

	[Header("Text Language")]
	public Text exploreText;


    protected override void updatePos()
    {
		moveExplore = MainCamera.getIns().myCam.WorldToScreenPoint (region.Buy.position);
		// In the top third the button moves down 1 unit, otherwise up 0.2, and both cases shift it
		// right 0.5.
		if (moveExplore.y > Screen.height / 3 * 2) 
		{
			moveExplore.y--;
			moveExplore.x += 0.5f;
		} 
		else 
		{
			moveExplore.y += 0.2f;
			moveExplore.x += 0.5f;
		}

		myTransform.position = new Vector3 (moveExplore.x, moveExplore.y, myTransform.position.z);

		// Scale is inverse to the orthographic size, e.g. size 5 gives 2.5/5 = 0.5 and size 10
		// gives 0.25.
		myTransform.localScale = Vector3.one / MainCamera.getIns().myCam.orthographicSize * 2.5f;
    }


    public void setData(EnvironmentLand region)
    {
		this.region = region;
        exploreText.text = new ExploreLanguage().getText();
    }


    protected override void handleClick()
    {
        SoundEffectController.spawn0(SoundType.Button);
		if (region.regionType == RegionType.canBuy) {
			// On the cloud-buying tutorial step, clicking region 12 stops the guide arrow before
			// the purchase goes on.
			if (region.id == 12 && TutController.ins().isActivate && TutController.ins().tutorialId == TutController.f_BuyCloud_fClickButtonExplore) {
				TutController.ins ().stopGuideArrow ();
			}
			int needCoin = LandManager.getUnlockCloudPriceByIndex (region.indexLand);
			if (SmartFoxConnection.isEnoughGold (needCoin)) {
				WorldMapSceneController.instance.clientBuyRegion (region);
			} else {
				// The dialog receives only the missing gold, e.g. a price of 500 with 320 gold
				// passes 180.
				BuyCloudSpendDiamondDialogAdapter dialogAdapter = new BuyCloudSpendDiamondDialogAdapter (region, needCoin - SmartFoxConnection.gold);
				SpendDiamondDialog.static_Show (dialogAdapter, OverlayCanvasController.getIns ().transform);
			}
		}

		WorldMapSceneController.instance.unSelectedGameObject ();
    }
}
