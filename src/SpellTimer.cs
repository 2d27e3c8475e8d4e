/*
 * Times a spell upgrade; on finish it sends the spell type that QueueManager holds at that moment
 * to the home scene controller, if one exists.
 */
using UnityEngine;

public class SpellTimer : RisingTimer {

	public AcademyV2 academy;
	
	public SpellTimer (AcademyV2 building, long start, long end) : base (start, end) {
		this.academy = building;
	}

	protected override void finished () {
		if (HomeSceneController.instance != null) {
			HomeSceneController.instance.clientFinishUpgradeSpell (QueueManager.spellType);
		}
	}
}
