using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fury of the battle, one pool per side and army type; heroes of that army type spend it. Hits
/// fill it: the damage share of the target's initHealth times its unit_size, scaled by the
/// BattleConstant "{Inf|Skr|Sup|Cav|Gate} {Dam|Taken Dam|Kill|Die} Fury Multi" keys.
/// </summary>
public class FuryController : MonoBehaviour
{
    private static FuryController ins;

    public static FuryController getIns()
    {
        return ins;
    }

    private void Awake()
    {
        ins = this;
    }

    // [side, army type]
    private float[,] fury = new float[2, 7];

    private Dictionary<ArmyType, string> keyNames = new Dictionary<ArmyType, string>
    {
        { ArmyType.Infantry, "Inf" },
        { ArmyType.Skirmisher, "Skr" },
        { ArmyType.Supporter, "Sup" },
        { ArmyType.Cavalry, "Cav" },
        { ArmyType.Building, "Gate" }
    };
    private Dictionary<ArmyType, float> damMulti = new Dictionary<ArmyType, float>();
    private Dictionary<ArmyType, float> takenDamMulti = new Dictionary<ArmyType, float>();
    private Dictionary<ArmyType, float> killMulti = new Dictionary<ArmyType, float>();
    private Dictionary<ArmyType, float> dieMulti = new Dictionary<ArmyType, float>();
    private float heroDieMulti;
    private float killHeroFury;

    private BattleTurnController battleController
    {
        get { return BattleTurnController.getIns(); }
    }

    /// <summary>
    /// Reads the multipliers and starts every pool at 0.
    /// </summary>
    public void loadJsonData()
    {
        this.fury = new float[2, 7];
        foreach (KeyValuePair<ArmyType, string> key in this.keyNames)
        {
            this.damMulti[key.Key] = BattleConstant.getFloat(key.Value + " Dam Fury Multi");
            this.takenDamMulti[key.Key] = BattleConstant.getFloat(key.Value + " Taken Dam Fury Multi");
            this.killMulti[key.Key] = BattleConstant.getFloat(key.Value + " Kill Fury Multi");
            this.dieMulti[key.Key] = BattleConstant.getFloat(key.Value + " Die Fury Multi");
        }
        this.heroDieMulti = BattleConstant.getFloat(BattleConstant.Hero_Die_Fury_Multi);
        this.killHeroFury = BattleConstant.getFloat(BattleConstant.Kill_Hero_Fury);
    }

    public float getFury(UnitV2 unit)
    {
        return this.fury[(int)unit.unitSide, (int)unit.armyType];
    }

    public void useFury(UnitV2 unit, float value)
    {
        this.add(unit.unitSide, unit.armyType, -value);
        this.battleController.notifyFuryChanged();
    }

    public void addFuryToAll(float value)
    {
        for (int side = 0; side < 2; side++)
        {
            for (int type = (int)ArmyType.Infantry; type <= (int)ArmyType.Cavalry; type++)
            {
                this.add((UnitSide)side, (ArmyType)type, value);
            }
        }
        this.battleController.notifyFuryChanged();
    }

    public void applyRuneFury(float value, ArmyType armyType, UnitSide side)
    {
        this.add(side, armyType, value);
    }

    /// <summary>
    /// Example: 50 damage on a unit of 200 HP and unit_size 4 gives the attacker 0.25 * 4 * Dam
    /// multi and the target's side 0.25 * 4 * Taken multi. A kill adds unit_size * Kill multi (plus
    /// "Kill Hero Fury" for a hero) and the dead side unit_size * Die multi ("Hero Die" for heroes).
    /// </summary>
    public void onDamage(UnitV2 fromUnit, UnitV2 target, float damage, bool isKill)
    {
        float share = target.initHealth > 0 ? Mathf.Min(1f, damage / target.initHealth) * target.unit_size : 0;
        if (fromUnit != null)
        {
            this.add(fromUnit.unitSide, fromUnit.armyType, share * this.getMulti(this.damMulti, fromUnit));
            if (isKill)
            {
                this.add(fromUnit.unitSide, fromUnit.armyType, target.unit_size * this.getMulti(this.killMulti, fromUnit)
                    + (target.isHero() ? this.killHeroFury : 0));
            }
        }
        this.add(target.unitSide, target.armyType, share * this.getMulti(this.takenDamMulti, target));
        if (isKill)
        {
            this.add(target.unitSide, target.armyType, target.unit_size * (target.isHero() ? this.heroDieMulti : this.getMulti(this.dieMulti, target)));
        }
        this.battleController.notifyFuryChanged();
    }

    private float getMulti(Dictionary<ArmyType, float> multi, UnitV2 unit)
    {
        float value;
        return multi.TryGetValue(unit.armyType, out value) ? value : 0;
    }

    private void add(UnitSide side, ArmyType armyType, float value)
    {
        this.fury[(int)side, (int)armyType] = Mathf.Max(0, this.fury[(int)side, (int)armyType] + value);
    }
}
