/*
 * An altar for ids 131 to 134 that builds its own data holding only its id, at level 1 with type
 * 13. It routes its sprite load and position moves to the scene callback for its id, and other ids
 * reach no callback. Moves are reported only while the view exists and its x has changed. During a
 * hero change, the collider stays off until the server confirms.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class HeroAltarV2 : BuildingV2
{
    public HeroAltarV2(int bID, Transform parent) : base(bID, parent)
    {
        // Level is fixed at 1 here rather than read from player building data.
        level = 1;
        ISFSObject d = SFSObject.NewInstance();
        d.PutInt("bi", bID);
        data = d;

        type = 13;
    }

    protected override void onPositionChanged()
    {
        if (b != null)
        {
            // Compares the transform's current x with the stored position, so a change in y alone
            // sends nothing.
            if (myTransform.position.x != position.x)
            {
                if (id == 131)
                {
                    if (HomeSceneController.instance != null)
                        HomeSceneController.instance.onInfantryAltarPositionChanged(this);
                }
                else if (id == 132)
                {
                    if (HomeSceneController.instance != null)
                        HomeSceneController.instance.onSkirmisherAltarPositionChanged(this);
                }
                else if (id == 133)
                {
                    if (HomeSceneController.instance != null)
                        HomeSceneController.instance.onSupporterAltarPositionChanged(this);
                }
                else if (id == 134)
                {
                    if (HomeSceneController.instance != null)
                        HomeSceneController.instance.onCalvaryAltarPositionChanged(this);
                }
            }
        }
    }

    protected override void onSpriteLoaded()
    {
        base.onSpriteLoaded();
        // On sprite load, id 132 reports to the skirmisher callback and id 133 to the supporter
        // callback.
        if (id == 131)
        {
            if (HomeSceneController.instance != null)
                HomeSceneController.instance.onInfantryAltarLoaded(this);
        }
        else if (id == 132)
        {
            if (HomeSceneController.instance != null)
                HomeSceneController.instance.onSkirmisherAltarLoaded(this);
        }
        else if (id == 133)
        {
            if (HomeSceneController.instance != null)
                HomeSceneController.instance.onSupporterAltarLoaded(this);
        }
        else if (id == 134)
        {
            if (HomeSceneController.instance != null)
                HomeSceneController.instance.onCalvaryAltarLoaded(this);
        }
    }

    public override void clientChangeHero(int heroId, int altarId)
    {
        // Only the altar named in the request hides its collider; the server handler turns it back
        // on for the same altar.
        if (id == altarId)
        {
            b.showBoxCollider(false);
        }
    }

    public override void serverChangeHero(int newHeroId, int altarId)
    {
        if (id == altarId)
        {
            b.showBoxCollider(true);
        }
    }
}
