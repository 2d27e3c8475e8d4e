/*
 * Times a hero upgrade at a forge; on finish it sends the forge's hero id, item id and item rarity
 * to the home scene controller, if one exists.
 */
using UnityEngine;

public class HeroTimer : RisingTimer {

	public ForgeV2 forge;
	
	public HeroTimer (ForgeV2 forge, long start, long end) : base (start, end) {
		this.forge = forge;
	}

	protected override void finished () {
		if (HomeSceneController.instance != null) {
			HomeSceneController.instance.clientFinishUpgradeHero (forge.heroId, forge.itemID, forge.itemRare);
		}
	}
}
