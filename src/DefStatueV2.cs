/*
 * Runs rune summoning on the statue with id 101 through client and server handlers. Each client
 * handler puts the building in a Sending state while a request is pending. The matching server
 * handler then sets the final state, updates the view, and stores or clears the summon in
 * progress. Every rune handler acts only when the given building id equals this one. The gem type,
 * rune type and rune id fields hold the summon from server confirmation until a deploy or cancel
 * resets them.
 */
using UnityEngine;
using Sfs2X.Entities.Data;
using System;

public class DefStatueV2 : BuildingV2
{
    /// <summary>
    /// Build time taken from the gem config of the gem being summoned.
    /// </summary>
    public int summonTime;
    public int runeType;
    public int gemType;
    public string runeId;

    public DefStatueV2(Transform parent)
        : base(101, parent)
    {
        width = 2.9f;
    }

    protected override void onSpriteLoaded()
    {
        base.onSpriteLoaded();
        b.gameObject.layer = 16;
        if (HomeSceneController.instance != null)
            HomeSceneController.instance.onDefStatueLoaded(this);
        showSummonableRune();
    }

    public void showSummonableRune()
    {
        if (b != null)
        {
            // The balloon shows when the rune manager reports a summonable rune; nothing happens
            // while the view is not loaded.
            bool value = RuneManager.checkSummonableRune();
            ((DefStatue)b).showBalloonSummonableRune(value);
        }
    }

    public int getMaxRune(bool nextLevel = false)
    {
        if (nextLevel)
            return nextLevelData.GetInt("capacity");
        return customData.GetInt("capacity");
    }

    public int getGainMaxRune()
    {
        return getMaxRune(true) - getMaxRune();
    }

    public override void clientSummonRune(int gemType, int buildingId)
    {
        if (id == buildingId)
        {
            setState(BuildingState.SendingSummoningRune);
        }
    }

    public override void serverSummonRune(int buildingId)
    {
        if (id == buildingId)
        {
            // The summon details come from the queue manager, not from the arguments.
            this.gemType = QueueManager.gemType;
            this.runeType = QueueManager.runeType;
            this.runeId = QueueManager.r_UUID;

            // gemType here is the field set just above, so the build time belongs to the queued
            // gem.
            ISFSObject dataGem = RuntimeCenterData.GEM.GetSFSObject(gemType.ToString());
            summonTime = dataGem.GetInt("build_time");
            finishTime = QueueManager.runeFinishTime;

            setState(BuildingState.SummoningRune);
            // finishTime and the SummoningRune state are set before the timer starts.
            startUpgrading();
            if (b != null)
            {
                b.setIdle();
                ((DefStatue)b).createSummonRune();
            }
        }
    }

    public override void clientBoostRune(int buildingId)
    {
        if (id == buildingId)
        {
            setState(BuildingState.SendingFinishUpgrade);
            b.slider.boost();
            b.showFXLoading(1f);
        }
    }

    public override void serverBoostRune(int buildingId, int gemType, int runeType)
    {
        // Boosting ends the summon the same way a deploy does, with the same type check.
        serverDeployRune(buildingId, gemType, runeType);
    }

    public override void clientDeployRune(int buildingId)
    {
        if (id == buildingId)
        {
            b.showFXLoading(1f);
            setState(BuildingState.SendingFinishUpgrade);
        }
    }

    public override void serverDeployRune(int buildingId, int gemType, int runeType)
    {
        if (id == buildingId)
        {
            // A deploy completes only when the gem and rune types it receives match the summon
            // stored here. Otherwise the fields are logged and the building stays in its Sending
            // state.
            if (this.gemType == gemType && this.runeType == runeType)
            {
                setState(BuildingState.Normal);
                if (b != null)
                {
                    b.setIdle();
                    ((DefStatue)b).doSummonRuneCompleteEffect(this.gemType, this.runeType);
                }
                // Reset so no summon is held; the rune id becomes an empty string.
                this.gemType = 0;
                this.runeType = 0;
                this.runeId = String.Empty;
            }
            else
            {
                Debug.LogErrorFormat("error {0} - {1}", this.gemType, this.runeType);
            }
        }
    }

    public override void clientCancelRune(int buildingId)
    {
        if (id == buildingId)
        {
            b.slider.cancel();
            setState(BuildingState.SendingCancelUpgrading);
        }
    }

    public override void serverCancelRune(int buildingId)
    {
        if (id == buildingId)
        {
            setState(BuildingState.Normal);
            if (b != null)
            {
                // cancelSummonRune receives the stored rune type before the fields are cleared
                // below.
                b.setIdle();
                ((DefStatue)b).cancelSummonRune(runeType);
            }
            this.gemType = 0;
            this.runeType = 0;
            this.runeId = String.Empty;
        }
    }

    public override void serverUseRune(int buildingId)
    {
        if (id == buildingId)
        {
            if (b != null)
            {
                ((DefStatue)b).serverUseRune();
            }
        }
    }

    public override void serverRemoveRune(int buildingId, string runeId)
    {
        if (id == buildingId)
        {
            if (b != null)
            {
                ((DefStatue)b).serverRemoveRune();
            }
        }
    }

    public override void serverReuseRune(int buildingId, string runeId, ISFSObject runeReuse)
    {
        if (id == buildingId)
        {
            if (b != null)
            {
                ((DefStatue)b).serverReuseRune(runeReuse, runeId);
            }
        }
    }
}
