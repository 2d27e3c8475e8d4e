/*
 * A sign with id -20, level 0 and type -2 that builds its own minimal data holding only its id,
 * and tells the home scene when its sprite loads.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class DefSignV2 : BuildingV2
{
    public DefSignV2(Transform parent)
        : base(-20, parent)
    {
        width = 3.6f;
        level = 0;
        ISFSObject d = SFSObject.NewInstance();
        d.PutInt("bi", -20);
        data = d;

        type = -2;
    }
    protected override void onSpriteLoaded()
    {
        base.onSpriteLoaded();
        HomeSceneController.instance.onDefSignLoaded(this);
    }
}
