/*
 * Runs hero upgrades at the forge with id 91 through client and server handlers. Client handlers
 * set a Sending state while a request is pending. Server handlers store or clear the hero, item
 * and rarity being upgraded, set the final state and return the view to idle. The upgradable-hero
 * balloon is refreshed after sprite load, after a building upgrade finishes, and when a hero
 * upgrade finishes or is made instant.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class ForgeV2 : BuildingV2
{
    public int evolTime;
    public int forgeLevelNeed2Upgrade
    {
        get
        {
            // Read from the next level config, not the current one.
            return nextLevelData.GetInt("lv");
        }
    }

    public int heroId;
    public int itemID;
    public int itemRare;

    public ForgeV2(Transform parent)
        : base(91, parent)
    {
        width = 7;
    }

    protected override void onSpriteLoaded()
    {
        base.onSpriteLoaded();
        showUpgradableHero();
        if (HomeSceneController.instance != null)
            HomeSceneController.instance.onForgeLoaded(this);
    }

    public override void serverFinishUpgradeBuilding(int buildingId)
    {
        base.serverFinishUpgradeBuilding(buildingId);
        showUpgradableHero();
    }

    public void showUpgradableHero()
    {
        if (b != null)
        {
            bool value = HeroManager.checkUpgradableHero(level);
            ((Forge)b).showBalloonUpgradableHero(value);
        }
    }

    public override void clientUpgradeHero(int heroId, int itemID, int itemRare)
    {
        setState(BuildingState.SendingUpgradingHero);
    }

    public override void serverUpgradeHero(int heroId, int itemID, int itemRare)
    {
        // A hero id of 0 or less starts no timer; the view only returns to idle.
        if (heroId > 0)
        {
            this.heroId = heroId;
            this.itemID = itemID;
            this.itemRare = itemRare;
            ISFSObject itemEvol = RuntimeCenterData.ITEM.GetSFSObject(itemID.ToString());
            // Upgrade duration is the item's evolTime, while the finish time comes from the queue
            // manager.
            evolTime = itemEvol.GetInt("evolTime");
            finishTime = QueueManager.heroFinishTime;

            setState(BuildingState.UpgradingHero);
            startUpgrading();
        }

        if (b != null)
        {
            b.setIdle();
        }
    }

    public override void clientBoostHero()
    {
        setState(BuildingState.SendingFinishUpgrade);
        b.slider.boost();
        b.showFXLoading(1f);
    }

    public override void serverBoostHero(int heroId, int itemID, int itemRare)
    {
        // Boosting completes the upgrade exactly as a finish does.
        serverFinishUpgradeHero(heroId, itemID, itemRare);
    }

    public override void clientFinishUpgradeHero(int heroId, int itemID, int itemRare)
    {
        setState(BuildingState.SendingFinishUpgrade);
        b.showFXLoading(1f);
    }

    public override void serverFinishUpgradeHero(int heroId, int itemID, int itemRare)
    {
        // The fields are cleared only when the finished hero matches the stored one, but the state
        // returns to Normal either way.
        if ((this.heroId == heroId))
        {
            this.heroId = 0;
            this.itemID = 0;
            this.itemRare = 0;
        }

        setState(BuildingState.Normal);
        if (b != null)
        {
            b.setIdle();
            showUpgradableHero();
        }
    }

    public override void clientInstantHero(int heroId, int itemID, int itemRare)
    {
        setState(BuildingState.SendingFinishUpgrade);
        b.showFXLoading(1f);
    }

    public override void serverInstantHero(int heroId, int itemID, int itemRare)
    {
        // Picks the state from the queue. A queued hero keeps UpgradingHero. Otherwise, this
        // building in either building slot gives UpgradingBuilding, and anything else gives
        // Normal.
        if (QueueManager.heroId > 0)
        {
            setState(BuildingState.UpgradingHero);
        }
        else
        {
            if ((QueueManager.buildingId1 == id || QueueManager.buildingId2 == id))
            {
                setState(BuildingState.UpgradingBuilding);
            }
            else
            {
                setState(BuildingState.Normal);
            }
        }
        showUpgradableHero();
    }

    public override void clientCancelHero()
    {
        b.slider.cancel();
        setState(BuildingState.SendingCancelUpgrading);
    }

    public override void serverCancelHero()
    {
        heroId = 0;
        itemID = 0;
        itemRare = 0;
        setState(BuildingState.Normal);
        if (b != null)
        {
            b.setIdle();
        }
    }
}
