/*
 * Under poison, each round removes a percentage of every non-building unit's initial health, in
 * four waves spread over later UpdateMe calls. notifyRound gives the base fury and, for poison,
 * groups all units of both sides by army type and resets a counter. UpdateMe then advances that
 * counter once per call and damages one group at each of four counter values.
 * loadRequiredResources and postLoadRequiredResources spawn and then release CurseSmoke effects,
 * and must run in that order.
 */
using System.Collections.Generic;
using UnityEngine;

public class SwampEnvironmentController : EnvironmentController
{
    private float minusHPPercent;

    #region methods
    public override void init()
    {
        base.init();

        minusHPPercent = BattleConstant.getFloat("Poison Hp Down");
    }

    public override void notifyRound()
    {
        base.notifyRound();
        // A negative percentage only logs an error; the value is still used.
        if (minusHPPercent < 0)
        {
            Debug.LogError("this.minusHPPercent < 0");
        }
        if (this.battleCondition == BattleCondition.Poison)
        {
            effectAll();
        }
    }

    public override void UpdateMe()
    {
        base.UpdateMe();

        // After effectAll resets the counter to 0, calls 1, 16, 31 and 46 damage infantry,
        // skirmishers, supporters and cavalry in turn. The counter stops advancing at 61.
        if (counter < 61)
        {
            if (counter == 0)
            {
                effectInfantry();
                counter++;
            }
            else if (counter == 15)
            {
                effectSkirmisher();
                counter++;
            }
            else if (counter == 30)
            {
                effectSupporters();
                counter++;
            }
            else if (counter == 45)
            {
                effectCavalry();
                counter++;
            }
            else
            {
                counter++;
            }
        }
    }

    /// <summary>
    /// Rebuilds the four groups from scratch each poison round, so dead or newly added units are
    /// reflected. Units of other army types are left out.
    /// </summary>
    private void effectAll()
    {
        infantries.Clear();

        supporters.Clear();

        skirmishers.Clear();

        cavalries.Clear();

        var i = 0;
        UnitV2 unitx;
        for (i = 0; i < battleController.leftUnits.Count; i++)
        {
            unitx = battleController.leftUnits[i];
            if (unitx.armyType == ArmyType.Infantry)
            {
                infantries.Add(unitx);
            }
            else if (unitx.armyType == ArmyType.Supporter)
            {
                supporters.Add(unitx);
            }
            else if (unitx.armyType == ArmyType.Skirmisher)
            {
                skirmishers.Add(unitx);
            }
            else if (unitx.armyType == ArmyType.Cavalry)
            {
                cavalries.Add(unitx);
            }
        }

        i = 0;
        for (i = 0; i < battleController.rightUnits.Count; i++)
        {
            unitx = battleController.rightUnits[i];
            if (unitx.armyType == ArmyType.Infantry)
            {
                infantries.Add(unitx);
            }
            else if (unitx.armyType == ArmyType.Supporter)
            {
                supporters.Add(unitx);
            }
            else if (unitx.armyType == ArmyType.Skirmisher)
            {
                skirmishers.Add(unitx);
            }
            else if (unitx.armyType == ArmyType.Cavalry)
            {
                cavalries.Add(unitx);
            }
        }

        counter = 0;
    }

    private void effectInfantry()
    {
        for (var i = 0; i < infantries.Count; i++)
        {
            effect(infantries[i]);
        }
    }
    private void effectSupporters()
    {
        for (var i = 0; i < supporters.Count; i++)
        {
            effect(supporters[i]);
        }
    }
    private void effectSkirmisher()
    {
        for (var i = 0; i < skirmishers.Count; i++)
        {
            effect(skirmishers[i]);
        }
    }
    private void effectCavalry()
    {
        for (var i = 0; i < cavalries.Count; i++)
        {
            effect(cavalries[i]);
        }
    }
    private void effect(UnitV2 unit)
    {
        // Buildings are skipped, and each other unit gets a CurseSmoke effect at its position plus
        // a damage effect.
        if (unit.armyType != ArmyType.Building)
        {
            //Play fx.
            var fx = FXSpawnController.getIns().spawn(FXType.CurseSmoke);
            fx.myTransform.position = unit.myTransform.position;

            //minus Hp percent
            var oldHP = unit.initHealth * minusHPPercent;

            // Damage is initHealth times the percentage, so 1000 × 0.1 gives 100. It is queued
            // through cacheDamageEffect rather than applied here, and fury, hit, shake and fade
            // effects are turned off.
            DamageEffect dameEff = DamageEffect.spawn();
            dameEff.damage = oldHP;
            dameEff.targetUnit = unit;
            dameEff.ignoreFury = true;
            dameEff.createHitFX = false;
            dameEff.createShakeFX = false;
            dameEff.createFadeColorFX = false;
            BattleTurnController.getIns().cacheDamageEffect(dameEff);
        }

    }
    #endregion methods

    #region task flow support
    List<BaseFX> reloadFXs = new List<BaseFX>();
    /// <summary>
    /// Starts above 60, so UpdateMe stays idle until effectAll sets it to 0.
    /// </summary>
    int counter = 1000; // lớn hơn 60.

    List<UnitV2> infantries = new List<UnitV2>();
    List<UnitV2> supporters = new List<UnitV2>();
    List<UnitV2> skirmishers = new List<UnitV2>();
    List<UnitV2> cavalries = new List<UnitV2>();

    public override void loadRequiredResources()
    {
        base.loadRequiredResources();

        // With 5 units per side this gives 8 effects; a total below 2 gives none.
        var sumOfUnit = battleController.leftUnits.Count + battleController.rightUnits.Count - 2;

        BaseFX fx = null;
        for (int i = 0; i < sumOfUnit; i++)
        {
            fx = FXSpawnController.getIns().spawn(FXType.CurseSmoke);
            reloadFXs.Add(fx);
        }
    }

    /// <summary>
    /// Releases every effect held since loadRequiredResources; the list is not emptied afterwards.
    /// </summary>
    public override void postLoadRequiredResources()
    {
        base.postLoadRequiredResources();

        if (reloadFXs != null)
        {
            for (int i = 0; i < reloadFXs.Count; i++)
            {
                reloadFXs[i].release();
            }
        }
    }
    #endregion
}
