/*
 * A defence camp that tells the home scene when its sprite loads and when it moves, choosing the
 * callback by id. It sets its width from its level. It reads troop capacity from the current or
 * next level config. When an override finishes at level 1, it makes its unit the default.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class DefCamV2 : BuildingV2
{
    public int totalUnit;
    public int unitType;
    public DefCamV2(int bID, Transform parent) : base(bID, parent)
    {
        width = 8;
    }

    protected override void onPositionChanged()
    {
        if (b != null)
        {
            if (myTransform.position.x != position.x)
            {
                if (HomeSceneController.instance != null)
                    HomeSceneController.instance.onDefCamPositionChanged(this);
            }
        }
    }

    protected override void onSpriteLoaded()
    {
        base.onSpriteLoaded();
        if (id == 152)
        {
            if (HomeSceneController.instance != null)
                HomeSceneController.instance.onSkirmisherDefCampLoaded(this);
        }
        else if (id == 153)
        {
            if (HomeSceneController.instance != null)
                HomeSceneController.instance.onSupporterDefCampLoaded(this);
        }
    }

    protected override void onSetData(ISFSObject data)
    {
        // Maps the level to a slot from 0 to 4, and only slots 2 to 4 change the width, to 6.5, 8
        // or 9.5. For example, level 4 gives 14 % 5 = 4 and 8 + 1 * 1.5 = 9.5. Slots 0 and 1 keep
        // the width already set.
        int l = (level + 10) % 5;
        if (l > 1)
        {
            width = 8 + (l - 3) * 1.5f;
        }
    }

    public void setUnitInfo(int totalUnit)
    {
        this.totalUnit = totalUnit;
    }

    public int getTroopCapacity(bool nextLevel = false)
    {
        if (nextLevel)
            return nextLevelData.GetInt("capacity");
        return customData.GetInt("capacity");
    }

    public int getGainTroopCapacity()
    {
        // Gain is next capacity minus current, e.g. 40 and 50 give 10.
        return getTroopCapacity(true) - getTroopCapacity();
    }

    protected override void onOverrideFinished(ISFSObject data)
    {
        if (level == 1)
        {
            UnitManager.useUnlockUnitAsDefault(id, level);
        }
    }
}
