/*
 * Sign building with id -10 and type -1 that starts at level 0, so it is visible at once, using a
 * hand-built record holding only bi.
 */
using Sfs2X.Entities.Data;
using UnityEngine;

public class AtkSignV2 : BuildingV2
{
	public AtkSignV2(Transform parent) : base(-10, parent)
	{
		width = 4.0f;
		level = 0;

		ISFSObject customData = Sfs2X.Entities.Data.SFSObject.NewInstance();
		customData.PutInt("bi", -10);
		data = customData;
		type = -1;
	}

	protected override void onSpriteLoaded()
	{
		base.onSpriteLoaded();

		HomeSceneController.instance.onAtkSignLoaded(this);
	}
}
