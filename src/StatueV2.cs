/*
 * Runs rune summoning on the statue with id 102, whose sprite load is reported to the scene's
 * attack statue callback. Client handlers set a Sending state while a request is pending. Server
 * handlers set the final state, update the view, and store or clear the summon in progress. Every
 * rune handler ignores calls naming another building id. The gem type, rune type and rune id
 * fields hold the summon from server confirmation until a deploy or cancel clears them.
 */
using UnityEngine;
using Sfs2X.Entities.Data;
using System;

public class StatueV2 : BuildingV2
{
    /// <summary>
    /// Build time read from the gem config of the gem being summoned.
    /// </summary>
    public int summonTime;
    public int runeType;
    public int gemType;
    public string runeId;

    public StatueV2(Transform parent)
        : base(102, parent)
    {
        width = 3.2f;
    }

    protected override void onSpriteLoaded()
    {
        base.onSpriteLoaded();
        b.gameObject.layer = 16;
        if (HomeSceneController.instance != null)
            HomeSceneController.instance.onAtkStatueLoaded(this);
        showSummonableRune();
    }

    public void showSummonableRune()
    {
        if (b != null)
        {
            // The balloon shows when the rune manager reports a summonable rune; skipped while the
            // view is not loaded.
            bool value = RuneManager.checkSummonableRune();
            ((Statue)b).showBalloonSummonableRune(value);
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
            // Summon details come from the queue manager rather than from the arguments.
            this.gemType = QueueManager.gemType;
            this.runeType = QueueManager.runeType;
            this.runeId = QueueManager.r_UUID;

            // gemType here is the field just set above, so the build time belongs to the queued
            // gem.
            ISFSObject dataGem = RuntimeCenterData.GEM.GetSFSObject(gemType.ToString());
            summonTime = dataGem.GetInt("build_time");
            finishTime = QueueManager.runeFinishTime;

            setState(BuildingState.SummoningRune);
            // The finish time and the SummoningRune state are set before the timer starts.
            startUpgrading();
            if (b != null)
            {
                b.setIdle();
                ((Statue)b).createSummonRune();
            }
        }
    }

    public override void clientBoostRune(int buildingId)
    {
        if (id == buildingId)
        {
            b.slider.boost();
            setState(BuildingState.SendingFinishUpgrade);
            b.showFXLoading(1f);
        }
    }

    public override void serverBoostRune(int buildingId, int gemType, int runeType)
    {
        // Boosting ends the summon exactly like a deploy, including the type check.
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
            // Completes only when the received gem and rune types match the stored summon.
            // Otherwise an error is logged and the building stays in its Sending state.
            if(this.gemType == gemType && this.runeType == runeType)
            {
                setState(BuildingState.Normal);
                // The completion effect plays before the view goes idle, and the stored summon is
                // reset afterwards.
                if (b != null)
                {
                    ((Statue)b).doSummonRuneCompleteEffect(this.gemType, this.runeType);
                    b.setIdle();
                }
                this.gemType = 0;
                this.runeType = 0;
                this.runeId = String.Empty;
            }
            else
            {
                Debug.LogErrorFormat("error");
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
                ((Statue)b).cancelSummonRune(runeType);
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
                ((Statue)b).serverUseRune();
            }
        }
    }

    public override void serverRemoveRune(int buildingId, string runeId)
    {
        if (id == buildingId)
        {
            if (b != null)
            {
                ((Statue)b).serverRemoveRune();
            }
        }
    }

    public override void serverReuseRune(int buildingId, string runeId, ISFSObject runeReuse)
    {
        if (id == buildingId)
        {
            if (b != null)
            {
                ((Statue)b).serverReuseRune(runeReuse, runeId);
            }
        }
    }
}
