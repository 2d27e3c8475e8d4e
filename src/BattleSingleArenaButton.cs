using UnityEngine;

/// <summary>
/// Runs the cloud cover animation with a callback that starts a single arena battle.
/// </summary>
public class BattleSingleArenaButton : RisingMonoBehaviour
{
	public void clickOn ()
	{
		CloudCoverController.show0 (CloudCoverController.Anims.cover, () => {
			SingleArenaController.instance.battleScoutSingleArena (null);
		});
	}
}
