/*
 * Wraps a server-supplied ISFSObject of named tuning values and exposes them through typed lookups
 * and named properties. The string constants are the exact keys expected in that object. getInt,
 * getLong, getFloat and getString check for a key, convert the stored value, and on a missing key
 * log an error and return 0 or the supplied default. Each property is a thin call to one of these
 * getters, so nothing is cached and every read looks the key up again in the wrapped object. The
 * object must be passed to the constructor before any getter runs.
 */
using System;
using Sfs2X.Entities.Data;
using UnityEngine;

/// <summary>
/// An instance holds no state besides the wrapped object, so two wrappers around the same
/// ISFSObject return the same values for every key.
/// </summary>
public class MBattleConstant
{
    /// <summary>
    /// Keys are matched exactly, including case, spaces and underscores, so each constant's value
    /// must equal the server's key character for character. For example, Attack_Shield_Cost is
    /// "AttackShieldCost" with no spaces, while Daily_Bonus_Food is all lower case. Constants in
    /// this class that have no property below can only be read by passing them to one of the
    /// getters.
    /// </summary>
    public const string Campaign_Time_Dev = "Campaign Time Dev";
    public const string Campaign_Time_Real = "Campaign Time Real";
    public const string Pyramid_Start_Date = "Pyramid Start Date";
    public const string Pyramid_End_Date = "Pyramid End Date";
    public const string Rune_S_Summon_Time = "Rune S Summon Time";
    public const string Rune_M_Summon_Time = "Rune M Summon Time";
    public const string Rune_L_Summon_Time = "Rune L Summon Time";


    /// <summary>
    /// These are environment tuning keys, and each one is read as a float by a property further
    /// down.
    /// </summary>
    public const string Firefly_Fury_Bonus = "Firefly Fury Bonus";
    public const string Rain_Fury_Bonus = "Rain Fury Bonus";
    public const string Snow_Attack_Down = "Snow Attack Down";
    public const string Poison_Hp_Down = "Poison Hp Down";
    public const string Sandstorm_Miss_Chance = "Sandstorm Miss Chance";
    public const string Non_Envi_Bonus = "Non Envi Bonus";

    /// <summary>
    /// No property in this class reads this key, so it is reachable only by passing it to a getter.
    /// </summary>
    public const string Damage_Random_Range = "Damage Random Range";


    /// <summary>
    /// Read as a float by infantryAttackTurnTime.
    /// </summary>
    public const string Infantry_ATK_Turn_Time = "Infantry ATK Turn Time";

    /// <summary>
    /// The Human and Undead infantry keys are each read by two properties below (unit1100/unit1500
    /// and unit1400/unit1600), so changing one of those server values changes both properties.
    /// </summary>
    public const string Infantry_Human_Attack_Delay = "Infantry Human Attack Delay";
    public const string Infantry_Elf_Attack_Delay = "Infantry Elf Attack Delay";
    public const string Infantry_Orc_Attack_Delay = "Infantry Orc Attack Delay";
    public const string Infantry_Undead_Attack_Delay = "Infantry Undead Attack Delay";


    /// <summary>
    /// The supporter, skirmisher and cavalry delay keys have no property in this class.
    /// </summary>
    public const string Supporter_Human_Attack_Delay = "Supporter Human Attack Delay";
    public const string Supporter_Elf_Attack_Delay = "Supporter Elf Attack Delay";
    public const string Supporter_Orc_Attack_Delay = "Supporter Orc Attack Delay";
    public const string Supporter_Undead_Attack_Delay = "Supporter Undead Attack Delay";


    public const string Skirmisher_Human_Attack_Delay = "Skirmisher Human Attack Delay";
    public const string Skirmisher_Elf_Attack_Delay = "Skirmisher Elf Attack Delay";
    public const string Skirmisher_Orc_Attack_Delay = "Skirmisher Orc Attack Delay";
    public const string Skirmisher_Undead_Attack_Delay = "Skirmisher Undead Attack Delay";


    public const string Cavalry_Human_Attack_Delay = "Cavalry Human Attack Delay";
    public const string Cavalry_Elf_Attack_Delay = "Cavalry Elf Attack Delay";
    public const string Cavalry_Orc_Attack_Delay = "Cavalry Orc Attack Delay";
    public const string Cavalry_Undead_Attack_Delay = "Cavalry Undead Attack Delay";
    public const string Cavalry_Charge_Count = "Cavalry Charge Count";

    /// <summary>
    /// Charge_Attack_Multi has no property here. The next two keys feed unit1100WallOfSpearMulti
    /// and unit1100AttackGateBonus.
    /// </summary>
    public const string Charge_Attack_Multi = "Charge Attack Multi";
    public const string Wall_Of_Spear_Multi = "Wall Of Spear Multi";
    public const string Pikemen_Gate_Bonus = "Pikemen Gate Bonus";

    public const string Gunner_Buckshot_Damage_Multi = "Gunner Buckshot Damage Multi";

    public const string Crossbow_HP_Trigger = "Crossbow HP Trigger";
    public const string Crossbow_Crit_Multi = "Crossbow Crit Multi";


    /// <summary>
    /// Block_Count is read with getInt as unit1200BlockCount, while Block_Reduce_Multi and the
    /// knight reduction are read as floats.
    /// </summary>
    public const string Knight_Ranged_Damage_Reduce = "Knight Ranged Damage Reduce";
    public const string Block_Count = "Block Count";
    public const string Block_Reduce_Multi = "Block Reduce Multi";

    public const string Wizard_Penetrating_Rate = "Wizard Penetrating Rate";

    /// <summary>
    /// The cross count is read with getInt and the per-cross reduction with getFloat.
    /// </summary>
    public const string Unit_2100_Pure_Damage_Rate = "Unit 2100 Pure Damage Rate";
    public const string Unit_2200_Cross_Count = "Unit 2200 Cross Count";
    public const string Unit_2200_Reduce_Per_Cross = "Unit 2200 Reduce Per Cross";

    public const string Ranger_Crit_Rate = "Ranger Crit Rate";
    public const string Ranger_Crit_Multi = "Ranger Crit Multi";

    public const string Berserker_Bonus_Damage = "Berserker Bonus Damage";

    /// <summary>
    /// The key string is "AODR 1300" rather than a spelled-out form of the constant name, and
    /// lookups use that string as written. It is read by unit1300BerserkerDamageRate.
    /// </summary>
    public const string Amplifying_Outgoing_Damage_Rate_1300 = "AODR 1300";

    /// <summary>
    /// Voodoo_Piercing_Count and Voodoo_Reduced_Stack are read with getInt, and the boost and
    /// reduce rates with getFloat.
    /// </summary>
    public const string Voodoo_Piercing_Count = "Voodoo Piercing Count";
    public const string Voodoo_Boost = "Voodoo Boost";
    public const string Voodoo_Reduced_Stack = "Voodoo Reduced Stack";
    public const string Voodoo_Reduced = "Voodoo Reduced";


    /// <summary>
    /// TNT_Damage_Reduce has no property here. TNT_Inaccuracy_Rate is exposed only inverted, as
    /// unit3300MissTargetRate.
    /// </summary>
    public const string TNT_Radius = "TNT Radius";
    public const string TNT_Inaccuracy_Rate = "TNT Inaccuracy Rate";
    public const string TNT_Damage_Reduce = "TNT Damage Reduce";
    public const string TNT_Gate_Bonus = "TNT Gate Bonus";
    public const string Wolf_Unmounted_Bonus = "Wolf Unmounted Bonus";

    public const string Ghoul_Life_Steal_Multi = "Ghoul Life Steal Multi";
    public const string Acolyte_Damage_Multi = "Acolyte Damage Multi";
    public const string Acolyte_Sacrifice_Rate = "Acolyte Sacrifice Rate";

    /// <summary>
    /// Skull_Inaccuracy_Rate is likewise exposed only inverted, via unit3400MissRate. Poison_Stack
    /// has no property.
    /// </summary>
    public const string Skull_Poison_Radius = "Skull Poison Radius";
    public const string Skull_Inaccuracy_Rate = "Skull Inaccuracy Rate";
    public const string Poison_Carnage_Multi = "Poison Carnage Multi";
    public const string Poison_Stack = "Poison Stack";
    public const string Nemesis_Last_Hit_Damage = "Nemesis Last Hit Damage";

    public const string Scorpion_Weaken_Rate = "Scorpion Weaken Rate";


    /// <summary>
    /// Several hero keys come in pairs of a base value and a per-step value. Both halves of each
    /// pair are returned separately as floats, and combining them is left to the caller.
    /// </summary>
    public const string Hero_104_Res_Base = "Hero 104 Res Base";
    public const string Hero_104_Res_Step = "Hero 104 Res Step";


    public const string Hero_101_Res_Base = "Hero 101 Res Base";
    public const string Hero_101_Res_Step = "Hero 101 Res Step";

    public const string Hero_102_Ground_Slam_Damage = "Hero 102 Ground Slam Damage";
    public const string Hero_102_Gate_Damage = "Hero 102 Gate Damage";

    public const string Hero_103_Crit_Damage = "Hero 103 Crit Damage";
    public const string Hero_103_Crit_Rate = "Hero 103 Crit Rate";
    public const string Hero_103_Crit_Step = "Hero 103 Crit Step";

    /// <summary>
    /// The "Per Fury" keys are read with getInt, and the damage rates, radii and gate bonuses with
    /// getFloat.
    /// </summary>
    public const string Hero_203_Thunder_Damage_Rate = "Hero 203 Thunder Damage Rate";
    public const string Hero_203_Thunder_Per_Fury = "Hero 203 Thunder Per Fury";

    public const string Hero_201_Rocket_Damage_Rate = "Hero 201 Rocket Damage Rate";
    public const string Hero_201_Rocket_Per_Fury = "Hero 201 Rocket Per Fury";
    public const string Hero_201_Rocket_Radius = "Hero 201 Rocket Radius";
    public const string Hero_201_Rocket_Gate_Bonus = "Hero 201 Rocket Gate Bonus";

    public const string Hero_202_Damage_Base = "Hero 202 Damage Base";
    public const string Hero_202_Damage_Up = "Hero 202 Damage Up";

    public const string Hero_301_Damage_Multi = "Hero 301 Damage Multi";

    public const string Hero_302_Arrow_Damage_Rate = "Hero 302 Arrow Damage Rate";
    public const string Hero_302_Radius = "Hero 302 Radius";
    public const string Hero_302_Miss_Rate = "Hero 302 Miss Rate";
    public const string Hero_302_Arrow_Per_Fury = "Hero 302 Arrow Per Fury";

    public const string Hero_303_Arrow_Per_Hit = "Hero 303 Arrow Per Hit";
    public const string Hero_303_Arrow_Damage_Rate = "Hero 303 Arrow Damage Rate";
    public const string Hero_401_Charge_Damage_Rate = "Hero 401 Charge Damage Rate";
    public const string Hero_401_Charge_Per_Fury = "Hero 401 Charge Per Fury";
    public const string Hero_402_Evade_Base_Rate = "Hero 402 Evade Base Rate";
    public const string Hero_402_Evade_Step_Rate = "Hero 402 Evade Step Rate";
    public const string Hero_403_Throw_Spear_Damage = "Hero 403 Throw Spear Damage";

    /// <summary>
    /// Gate draw rates, thorn damage, absorb percent and bonus barrier are floats, while
    /// Gate_Miracle_Turn is an int. Gate_Dam_Fury_Multi and Gate_Warp_Missile_Draw_Rate have no
    /// property here.
    /// </summary>
    public const string Gate_Dam_Fury_Multi = "Gate Dam Fury Multi";
    public const string Gate_Steel_Missile_Draw_Rate = "Gate Steel Missile Draw Rate";
    public const string Gate_Thorn_Missile_Draw_Rate = "Gate Thorn Missile Draw Rate";
    public const string Gate_Thorn_Damage_Rate = "Gate Thorn Damage Rate";
    public const string Gate_Magic_Missile_Draw_Rate = "Gate Magic Missile Draw Rate";
    public const string Gate_Magic_Absorb_Percent = "Gate Magic Absorb Percent";
    public const string Gate_Warp_Missile_Draw_Rate = "Gate Warp Missile Draw Rate";
    public const string Gate_Miracle_Missile_Draw_Rate = "Gate Miracle Missile Draw Rate";
    public const string Gate_Miracle_Turn = "Gate Miracle Turn";
    public const string Gate_Miracle_Bonus_Barrier = "Gate Miracle Bonus Barrier";


    /// <summary>
    /// Tower_Fire_Turn is read with getInt as unit6400RequireTurn, and the per-cross reduction as a
    /// float.
    /// </summary>
    public const string Tower_Fire_Turn = "Tower Fire Turn";
    public const string Tower_Fire_Reduce_Per_Cross = "Tower Fire Reduce Per Cross";

    /// <summary>
    /// Each unit class has four fury multipliers (kill, damage dealt, damage taken, death), and
    /// every one is exposed as a float property below.
    /// </summary>
    public const string Inf_Kill_Fury_Multi = "Inf Kill Fury Multi";
    public const string Inf_Dam_Fury_Multi = "Inf Dam Fury Multi";
    public const string Inf_Taken_Dam_Fury_Multi = "Inf Taken Dam Fury Multi";
    public const string Inf_Die_Fury_Multi = "Inf Die Fury Multi";

    public const string Sup_Kill_Fury_Multi = "Sup Kill Fury Multi";
    public const string Sup_Dam_Fury_Multi = "Sup Dam Fury Multi";
    public const string Sup_Taken_Dam_Fury_Multi = "Sup Taken Dam Fury Multi";
    public const string Sup_Die_Fury_Multi = "Sup Die Fury Multi";

    public const string Skr_Kill_Fury_Multi = "Skr Kill Fury Multi";
    public const string Skr_Dam_Fury_Multi = "Skr Dam Fury Multi";
    public const string Skr_Taken_Dam_Fury_Multi = "Skr Taken Dam Fury Multi";
    public const string Skr_Die_Fury_Multi = "Skr Die Fury Multi";

    public const string Cav_Kill_Fury_Multi = "Cav Kill Fury Multi";
    public const string Cav_Dam_Fury_Multi = "Cav Dam Fury Multi";
    public const string Cav_Taken_Dam_Fury_Multi = "Cav Taken Dam Fury Multi";
    public const string Cav_Die_Fury_Multi = "Cav Die Fury Multi";

    /// <summary>
    /// None of the fury keys from here to Gate_Taken_Dam_Fury_Multi has a property in this class.
    /// </summary>
    public const string Fury_Increase_Per_Round = "Fury Increase Per Round";

    public const string Hero_Die_Fury_Multi = "Hero Die Fury Multi";
    public const string Gate_Die_Fury_Multi = "Gate Die Fury Multi";
    public const string Kill_Hero_Fury = "Kill Hero Fury";
    public const string Gate_Kill_Fury_Multi = "Gate Kill Fury Multi";
    public const string Gate_Taken_Dam_Fury_Multi = "Gate Taken Dam Fury Multi";

    /// <summary>
    /// The difficulty keys have no property here.
    /// </summary>
    public const string Very_Easy = "Very Easy";
    public const string Easy = "Easy";
    public const string Normal = "Normal";
    public const string Challenging = "Challenging";

    /// <summary>
    /// Unlike most keys these two are lower case, and the server key must match that case.
    /// </summary>
    public const string Daily_Bonus_Food = "daily bonus food";
    public const string Daily_Bonus_Interval_Minute = "daily bonus interval minute";

    public const string Max_HQ_Level = "Max HQ Level";

    public const string Boost_Battle_Reward_Rate = "Boost Battle Reward Rate";

    public const string Clan_Require_HQ = "Clan Require HQ";

    /// <summary>
    /// The key strings drop the "_Long" suffix of the constant names, so the suffix is not part of
    /// the lookup.
    /// </summary>
    public const string Clan_Leader_Kick_Interval_Long = "Clan Leader Kick Interval";
    public const string Clan_Leader_Kick_Epoch_Long = "Clan Leader Kick Epoch";

    public const string SkyPirate_Require_Lv = "SkyPirate Require Lv";
    public const string Invasion_Require_Lv = "Invasion Require Lv";

    public const string Battle_Scout_Cool_Down_Controller = "Battle Scout Cool Down Controller";

    /// <summary>
    /// The key is "Game Battle Version", not the constant name. It is read with getInt as
    /// battleVersion.
    /// </summary>
    public const string Battle_Version = "Game Battle Version";

    /// <summary>
    /// These lower-case keys are read by changableLandLevelGap and changableLandInterval
    /// respectively.
    /// </summary>
    public const string show_change_if_more_my_lv = "show change if more my lv";
    public const string show_change_if_over_time = "show change if over time";

    /// <summary>
    /// The stored key is "Rating User Level".
    /// </summary>
    public const string Rating_Level = "Rating User Level";

    /// <summary>
    /// Read through getLong as attackShieldCost, so the server may hold any value whose text form
    /// parses as a long.
    /// </summary>
    public const string Attack_Shield_Cost = "AttackShieldCost";

    public const string inviting_member = "inviting member";

    public const string inviting_master = "inviting master";

    public const string inviting_level = "inviting level";

    /// <summary>
    /// These upper-case keys are matched exactly as written.
    /// </summary>
    public const string FACEBOOK_EVENT_LEVEL_REQUIRE = "FACEBOOK_EVENT_LEVEL_REQUIRE";
    public const string FACEBOOK_EVENT_REWARD = "FACEBOOK_EVENT_REWARD";

    public const string ACCESS_KEY = "ACCESS_KEY";

    /// <summary>
    /// The object is stored as given, with no null check. Every getter dereferences it, so a null
    /// argument makes the first lookup throw a NullReferenceException.
    /// </summary>
    public MBattleConstant(ISFSObject bc)
    {
        battleConstant = bc;
    }

    /// <summary>
    /// Only the constructor sets this, so the wrapper always points at the object it was built
    /// with.
    /// </summary>
    public ISFSObject battleConstant { get; private set; }

    /// <summary>
    /// Reads the value with the typed GetInt call. A missing key logs an error and returns 0, which
    /// a caller cannot tell apart from a stored zero.
    /// </summary>
    public int getInt(string key)
    {
        if (battleConstant.ContainsKey(key))
        {
            return battleConstant.GetInt(key);
        }

        Debug.LogErrorFormat("Cannot found key {0} in Battle constant", key);
        return 0;
    }

    public long getLong(string key)
    {
        if (battleConstant.ContainsKey(key))
        {
            // The stored value is turned to text and parsed, so any stored number type works: an
            // int 5 becomes "5" and returns 5L. Text that is not a whole number makes long.Parse
            // throw a FormatException.
            return long.Parse(battleConstant.GetData(key).Data.ToString());
        }

        // Follows the same missing-key rule as getInt: an error is logged and the result is 0.
        Debug.LogErrorFormat("Cannot found key {0} in Battle constant", key);
        return 0;
    }

    public float getFloat(string key)
    {
        if (battleConstant.ContainsKey(key))
        {
            // Uses the same text round trip as getLong: a stored double 0.25 becomes "0.25" and
            // parses to 0.25f.
            return float.Parse(battleConstant.GetData(key).Data.ToString());
        }

        Debug.LogErrorFormat("Cannot found key {0} in Battle constant", key);
        return 0;
    }

    /// <summary>
    /// Returns the stored value's ToString, whatever the stored type is.
    /// </summary>
    public string getString(string key, string defaultValue = null)
    {
        if (battleConstant.ContainsKey(key))
        {
            return battleConstant.GetData(key).Data.ToString();
        }

        // The error is logged even when a caller supplies defaultValue, so passing a default does
        // not silence a missing key.
        Debug.LogErrorFormat("Cannot found key {0} in Battle constant", key);
        return defaultValue;
    }

    /// <summary>
    /// Each property below recomputes on every access through a getter, so a missing key logs one
    /// error per read.
    /// </summary>
    public int invitingMember => getInt(inviting_member);
    public int invitingMaster => getInt(inviting_master);

    public int invitingLevel => getInt(inviting_level);

    /// <summary>
    /// Unlike the int properties around it, this one goes through getLong.
    /// </summary>
    public long attackShieldCost => getLong(Attack_Shield_Cost);
    public int invasionRequireLevel => getInt(Invasion_Require_Lv);
    public int skypePirateRequireLevel => getInt(SkyPirate_Require_Lv);
    public int clanRequireHQLevel => getInt(Clan_Require_HQ);
    /// <summary>
    /// Property names differ from their keys: changableLandInterval reads the "over time" key and
    /// changableLandLevelGap the "more my lv" key.
    /// </summary>
    public int changableLandInterval => getInt(show_change_if_over_time);
    public int changableLandLevelGap => getInt(show_change_if_more_my_lv);
    public int maxHQLevel => getInt(Max_HQ_Level);

    /// <summary>
    /// The float properties from here on go through getFloat's text parse.
    /// </summary>
    public float battleScoutCountDown => getFloat(Battle_Scout_Cool_Down_Controller);
    public float infantryAttackTurnTime => getFloat(Infantry_ATK_Turn_Time);
    public int battleVersion => getInt(Battle_Version);

    public float sandStormMissChance => getFloat(Sandstorm_Miss_Chance);

    public float fireFlyEnvironmentFuryBonus => getFloat(Firefly_Fury_Bonus);
    public float normalEnvironmentFuryBonus => getFloat(Non_Envi_Bonus);
    /// <summary>
    /// swampInvironmentPoisonHPDown reads the Poison_Hp_Down key.
    /// </summary>
    public float swampInvironmentPoisonHPDown => getFloat(Poison_Hp_Down);
    public float rainFuryBonus => getFloat(Rain_Fury_Bonus);
    public float snowAttackDown => getFloat(Snow_Attack_Down);

    /// <summary>
    /// There are sixteen fury properties, four per unit class, each mapped one-to-one to the
    /// matching key above.
    /// </summary>
    public float infDamFuryMulti => getFloat(Inf_Dam_Fury_Multi);
    public float supDamFuryMulti => getFloat(Sup_Dam_Fury_Multi);
    public float skrDamFuryMulti => getFloat(Skr_Dam_Fury_Multi);
    public float cavDamFuryMulti => getFloat(Cav_Dam_Fury_Multi);

    public float infKillFuryMulti => getFloat(Inf_Kill_Fury_Multi);
    public float supKillFuryMulti => getFloat(Sup_Kill_Fury_Multi);
    public float skrKillFuryMulti => getFloat(Skr_Kill_Fury_Multi);
    public float cavKillFuryMulti => getFloat(Cav_Kill_Fury_Multi);

    public float infDamTakenFuryMulti => getFloat(Inf_Taken_Dam_Fury_Multi);
    public float supDamTakenFuryMulti => getFloat(Sup_Taken_Dam_Fury_Multi);
    public float skrDamTakenFuryMulti => getFloat(Skr_Taken_Dam_Fury_Multi);
    public float cavDamTakenFuryMulti => getFloat(Cav_Taken_Dam_Fury_Multi);

    public float infDieFuryMulti => getFloat(Inf_Die_Fury_Multi);
    public float supDieFuryMulti => getFloat(Sup_Die_Fury_Multi);
    public float skrDieFuryMulti => getFloat(Skr_Die_Fury_Multi);
    public float cavDieFuryMulti => getFloat(Cav_Die_Fury_Multi);

    public float knightRangedDamageReduce => getFloat(Knight_Ranged_Damage_Reduce);

    public float wolfUnmountedBonus => getFloat(Wolf_Unmounted_Bonus);

    public float nemesisLastHitDamageRate => getFloat(Nemesis_Last_Hit_Damage);
    public float scorpionWeakenRate => getFloat(Scorpion_Weaken_Rate);

    /// <summary>
    /// The base and step rates are returned separately, and combining them is left to the caller.
    /// </summary>
    public float hero402EvadeBaseRate => getFloat(Hero_402_Evade_Base_Rate);
    public float hero402EvadeStepRate => getFloat(Hero_402_Evade_Step_Rate);

    public float gateSteelMissileDrawRate => getFloat(Gate_Steel_Missile_Draw_Rate);

    public float gateThornMissileDrawRate => getFloat(Gate_Thorn_Missile_Draw_Rate);
    public float gateThornDamageRate => getFloat(Gate_Thorn_Damage_Rate);

    public float gateMagicMissileDrawRate => getFloat(Gate_Magic_Missile_Draw_Rate);
    public float gateMagicAbsordPercent => getFloat(Gate_Magic_Absorb_Percent);

    public float gateMiracleMissileDrawRate => getFloat(Gate_Miracle_Missile_Draw_Rate);
    /// <summary>
    /// Read as an int, unlike the two miracle float properties on either side.
    /// </summary>
    public int gateMiracleTurn => getInt(Gate_Miracle_Turn);
    public float gateMiracleBonusBarrier => getFloat(Gate_Miracle_Bonus_Barrier);


    public float hero101ResBase => getFloat(Hero_101_Res_Base);
    public float hero101ResStep => getFloat(Hero_101_Res_Step);

    public float hero103CritDamage => getFloat(Hero_103_Crit_Damage);
    public float hero103CritDamageRate => getFloat(Hero_103_Crit_Rate);
    public float hero103CritDamageStepRate => getFloat(Hero_103_Crit_Step);

    public float hero104ResBase => getFloat(Hero_104_Res_Base);
    public float hero104ResStep => getFloat(Hero_104_Res_Step);

    /**
     * Unit 1100 Human 
     */
    public float unit1100AttackDelay => getFloat(Infantry_Human_Attack_Delay);
    /// <summary>
    /// Unit properties map unit numbers to race-named keys. unit1100AttackDelay above and
    /// unit1500AttackDelay below both read Infantry_Human_Attack_Delay.
    /// </summary>
    public float unit1100WallOfSpearMulti => getFloat(Wall_Of_Spear_Multi);
    public float unit1100AttackGateBonus => getFloat(Pikemen_Gate_Bonus);



    /**
     * Unit 1200 Elf
     */
    public float unit1200AttackDelay => getFloat(Infantry_Elf_Attack_Delay);
    public float unit1200BlockReduceMulti => getFloat(Block_Reduce_Multi);
    /// <summary>
    /// Read with getInt, unlike the float block multiplier beside it.
    /// </summary>
    public int unit1200BlockCount => getInt(Block_Count);


    /**
     * Unit 1300 Orc
     */
    public float unit1300AttackDelay => getFloat(Infantry_Orc_Attack_Delay);
    /// <summary>
    /// unit1300BerserkerHPRate reads the Berserker_Bonus_Damage key, while the damage rate below
    /// reads "AODR 1300".
    /// </summary>
    public float unit1300BerserkerHPRate => getFloat(Berserker_Bonus_Damage);
    public float unit1300BerserkerDamageRate => getFloat(Amplifying_Outgoing_Damage_Rate_1300);

    /**
     * Unit Undead
     */
    public float unit1400AttackDelay => getFloat(Infantry_Undead_Attack_Delay);
    public float unit1400GhoulLifeStealMulti => getFloat(Ghoul_Life_Steal_Multi);

    //Unit Mixed
    public float unit1500AttackDelay => getFloat(Infantry_Human_Attack_Delay);
    /// <summary>
    /// unit1600AttackDelay reads the same undead key as unit1400AttackDelay, so the two always
    /// return equal values.
    /// </summary>
    public float unit1600AttackDelay => getFloat(Infantry_Undead_Attack_Delay);


    /**
     * Unit 2100 Human
     */
    public float unit2100PureDamageRate => getFloat(Unit_2100_Pure_Damage_Rate);

    /**
     * Unit 2200 Elf
     */
    public int unit2200CrossCount => getInt(Unit_2200_Cross_Count);

    /// <summary>
    /// The count above is an int, while this per-cross rate is a float.
    /// </summary>
    public float unit2200ReduceDamageRatePerCross => getFloat(Unit_2200_Reduce_Per_Cross);

    /**
     * Unit 2300 Orc
     */
    public int unit2300PiercingCount => getInt(Voodoo_Piercing_Count);
    /// <summary>
    /// The piercing count and reduce stack use getInt, and the boost and reduce rates use getFloat.
    /// </summary>
    public float unit2300BoostDamageRate => getFloat(Voodoo_Boost);
    public float unit2300ReduceTargetDamageRate => getFloat(Voodoo_Reduced);
    public int unit2300ReduceStack => getInt(Voodoo_Reduced_Stack);
    /**
     * Unit 2400 Undead
     */
    public float unit2400SacrificeHPRate => getFloat(Acolyte_Sacrifice_Rate);
    public float unit2400DamageMulti => getFloat(Acolyte_Damage_Multi);



    /**
    * Unit 3100 Human
    */
    public float unit3100TargetHPTrigger => getFloat(Crossbow_HP_Trigger);
    public float unit3100CritDamageMulti => getFloat(Crossbow_Crit_Multi);


    /**
     * Unit 3200 Elf
     */
    public float unit3200CritChanceRate => getFloat(Ranger_Crit_Rate);
    public float unit3200CritMultiDamageRate => getFloat(Ranger_Crit_Multi);


    /**
     * Unit 3300 Orc
     */
    public float unit3300Radius => getFloat(TNT_Radius);
    /// <summary>
    /// Returns the complement of the stored inaccuracy rate: a stored 0.25 gives 0.75. A missing
    /// key gives 1, because getFloat returns 0.
    /// </summary>
    public float unit3300MissTargetRate => 1 - getFloat(TNT_Inaccuracy_Rate);
    public float unit3300GateBonusRate => getFloat(TNT_Gate_Bonus);

    /**
     * Unit 3400 undead
     */
    public float unit3400PoisonDamageRate => getFloat(Poison_Carnage_Multi);
    public float unit3400AttackRadius => getFloat(Skull_Poison_Radius);
    /// <summary>
    /// Uses the same complement as unit3300MissTargetRate, so a stored 0.4 gives 0.6.
    /// </summary>
    public float unit3400MissRate => 1 - getFloat(Skull_Inaccuracy_Rate);

    /**
     * Unit 6400 Flame Tower
     */
    public float unit6400ReducePerCrossRate => getFloat(Tower_Fire_Reduce_Per_Cross);
    /// <summary>
    /// The required turn count is read with getInt.
    /// </summary>
    public int unit6400RequireTurn => getInt(Tower_Fire_Turn);

    /**
     * Hero 2 
     */
    public int hero201FuryNORocket => getInt(Hero_201_Rocket_Per_Fury);
    /// <summary>
    /// hero201FuryNORocket above reads the "Per Fury" key with getInt, while the radius, damage
    /// rate and gate bonus are floats.
    /// </summary>
    public float hero201FuryRocketRadius => getFloat(Hero_201_Rocket_Radius);
    public float hero201FuryRocketDamageRate => getFloat(Hero_201_Rocket_Damage_Rate);
    public float hero201FuryRocketGateBonus => getFloat(Hero_201_Rocket_Gate_Bonus);

    /// <summary>
    /// hero202FuryDamageRate reads Hero_202_Damage_Up, and hero202FuryDamageBase reads
    /// Hero_202_Damage_Base.
    /// </summary>
    public float hero202FuryDamageRate => getFloat(Hero_202_Damage_Up);
    public float hero202FuryDamageBase => getFloat(Hero_202_Damage_Base);

    public int hero203FuryNOThunder => getInt(Hero_203_Thunder_Per_Fury);
    public float hero203FuryThunderDamageRate => getFloat(Hero_203_Thunder_Damage_Rate);

    public float hero301FuryDamageMulti => getFloat(Hero_301_Damage_Multi);

    /**
     * hero 3
     */
    public int hero302FuryNOProjectile => getInt(Hero_302_Arrow_Per_Fury);
    /// <summary>
    /// hero302FuryNOProjectile above reads the "Per Fury" key as an int, and the radius, damage and
    /// miss values here are floats.
    /// </summary>
    public float hero302FuryTargetRadius => getFloat(Hero_302_Radius);
    public float hero302FuryOneShotDamageRate => getFloat(Hero_302_Arrow_Damage_Rate);
    public float hero302FuryOneShotMissRate => getFloat(Hero_302_Miss_Rate);


    /// <summary>
    /// Reads Hero_303_Arrow_Per_Hit as an int. The float below is the value Skirmisher_303_Fury
    /// stores as its per-fury damage multiplier.
    /// </summary>
    public int hero303NOProjectile => getInt(Hero_303_Arrow_Per_Hit);
    public float hero303FuryArrowDamageRate => getFloat(Hero_303_Arrow_Damage_Rate);

}
