/*
 * Names the keys of the battle-constant table held in RuntimeCenterData.BATTLE_CONSTANT and reads
 * values from it through static getters. Each getter checks first that the table exists and then
 * that the key is present. When either check fails it logs an error, sends a tracking event and
 * returns 0. loginPassword reads the ACCESS_KEY entry as text and falls back to a fixed string
 * without logging. None of these members keeps state of its own; every call reads the shared table
 * again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The class holds only constants and static members, so any caller can use it without an instance.
/// </summary>
public class BattleConstant {
	/// <summary>
	/// Lookups use the value strings, not the constant names, so editing a value's text points
	/// every use of that constant at a different table entry.
	/// </summary>
	public const string Campaign_Time_Dev = "Campaign Time Dev";
	public const string Campaign_Time_Real = "Campaign Time Real";

	public const string Pyramid_Start_Date = "Pyramid Start Date";
	public const string Pyramid_End_Date = "Pyramid End Date";


	/// <summary>
	/// The S, M and L keys differ only in that one letter; keep that letter in step with the
	/// table's keys.
	/// </summary>
	public const string Rune_S_Summon_Time = "Rune S Summon Time";
	public const string Rune_M_Summon_Time = "Rune M Summon Time";
	public const string Rune_L_Summon_Time = "Rune L Summon Time";

	//Weather
	public const string Firefly_Fury_Bonus = "Firefly Fury Bonus";
	/// <summary>
	/// Weather keys follow the same pattern: one key per effect, with the effect's stat named in
	/// the text.
	/// </summary>
	public const string Rain_Fury_Bonus = "Rain Fury Bonus";
	public const string Snow_Attack_Down = "Snow Attack Down";
	public const string Poison_Hp_Down = "Poison Hp Down";
	public const string Sandstorm_Miss_Chance = "Sandstorm Miss Chance";
	public const string Non_Envi_Bonus = "Non Envi Bonus";

	//Damage
	public const string Damage_Random_Range = "Damage Random Range";//Cái này chỉ để tham khảo song cần dùng getFloat(BattleConstant.Damage_Random_Range)

	//Attack Delay
	public const string Infantry_ATK_Turn_Time = "Infantry ATK Turn Time";

	/// <summary>
	/// Attack delays need one key per army type and race, so these four blocks hold 4 × 4 = 16
	/// keys. Adding a race or an army type needs a key for each new pair here and a matching entry
	/// in the table.
	/// </summary>
	public const string Infantry_Human_Attack_Delay = "Infantry Human Attack Delay";
	public const string Infantry_Elf_Attack_Delay = "Infantry Elf Attack Delay";
	public const string Infantry_Orc_Attack_Delay = "Infantry Orc Attack Delay";
	public const string Infantry_Undead_Attack_Delay = "Infantry Undead Attack Delay";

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

	//Skill
	public const string Cavalry_Charge_Count = "Cavalry Charge Count";
	public const string Charge_Attack_Multi = "Charge Attack Multi";

	public const string Wall_Of_Spear_Multi = "Wall Of Spear Multi";

	public const string Pikemen_Gate_Bonus = "Pikemen Gate Bonus";

	public const string Gunner_Buckshot_Damage_Multi = "Gunner Buckshot Damage Multi";

	public const string Crossbow_HP_Trigger = "Crossbow HP Trigger";
	public const string Crossbow_Crit_Multi = "Crossbow Crit Multi";

	public const string Knight_Ranged_Damage_Reduce = "Knight Ranged Damage Reduce";

	public const string Block_Count = "Block Count";
	public const string Block_Reduce_Multi = "Block Reduce Multi";

	public const string Wizard_Penetrating_Rate = "Wizard Penetrating Rate";

	/// <summary>
	/// The unit number is part of the key text, so a lookup works only while the table uses the
	/// same number in its key.
	/// </summary>
	public const string Unit_2100_Pure_Damage_Rate = "Unit 2100 Pure Damage Rate";

	public const string Unit_2200_Cross_Count = "Unit 2200 Cross Count";
	public const string Unit_2200_Reduce_Per_Cross = "Unit 2200 Reduce Per Cross";

	public const string Ranger_Crit_Rate = "Ranger Crit Rate";
	public const string Ranger_Crit_Multi = "Ranger Crit Multi";

	public const string Berserker_Bonus_Damage = "Berserker Bonus Damage";

	/// <summary>
	/// The value "AODR 1300" is shorter than the constant name, so the table entry must carry that
	/// short text, not the long name.
	/// </summary>
	public const string Amplifying_Outgoing_Damage_Rate_1300 = "AODR 1300";

	public const string Voodoo_Piercing_Count = "Voodoo Piercing Count";
	public const string Voodoo_Boost = "Voodoo Boost";
	public const string Voodoo_Reduced_Stack = "Voodoo Reduced Stack";
	public const string Voodoo_Reduced = "Voodoo Reduced";
	public const string TNT_Radius = "TNT Radius";
	public const string TNT_Inaccuracy_Rate = "TNT Inaccuracy Rate";
	public const string TNT_Damage_Reduce = "TNT Damage Reduce";
	public const string TNT_Gate_Bonus = "TNT Gate Bonus";

	public const string Wolf_Unmounted_Bonus = "Wolf Unmounted Bonus";

	public const string Ghoul_Life_Steal_Multi = "Ghoul Life Steal Multi";

	public const string Acolyte_Damage_Multi = "Acolyte Damage Multi";
	public const string Acolyte_Sacrifice_Rate = "Acolyte Sacrifice Rate";

	public const string Skull_Poison_Radius = "Skull Poison Radius";
	public const string Skull_Inaccuracy_Rate = "Skull Inaccuracy Rate";

	public const string Poison_Carnage_Multi = "Poison Carnage Multi";
	public const string Poison_Stack = "Poison Stack";

	public const string Nemesis_Last_Hit_Damage = "Nemesis Last Hit Damage";

	public const string Scorpion_Weaken_Rate = "Scorpion Weaken Rate";

	//Hero
	public const string Hero_104_Res_Base = "Hero 104 Res Base";
	/// <summary>
	/// Hero 104 and Hero 101 each have a Base and a Step key; both halves of a pair must be in the
	/// table, or the missing one reads as 0.
	/// </summary>
	public const string Hero_104_Res_Step = "Hero 104 Res Step";
	public const string Hero_101_Res_Base = "Hero 101 Res Base";
	public const string Hero_101_Res_Step = "Hero 101 Res Step";
	//Hero 102
	public const string Hero_102_Ground_Slam_Damage = "Hero 102 Ground Slam Damage";
	public const string Hero_102_Gate_Damage = "Hero 102 Gate Damage";

	//Hero 103
	public const string Hero_103_Crit_Damage = "Hero 103 Crit Damage";
	public const string Hero_103_Crit_Rate = "Hero 103 Crit Rate";
	public const string Hero_103_Crit_Step = "Hero 103 Crit Step";

	//Hero 2
	public const string Hero_203_Thunder_Damage_Rate = "Hero 203 Thunder Damage Rate";
	public const string Hero_203_Thunder_Per_Fury = "Hero 203 Thunder Per Fury";

	public const string Hero_201_Rocket_Damage_Rate = "Hero 201 Rocket Damage Rate";
	public const string Hero_201_Rocket_Per_Fury = "Hero 201 Rocket Per Fury";
	public const string Hero_201_Rocket_Radius = "Hero 201 Rocket Radius";
	public const string Hero_201_Rocket_Gate_Bonus = "Hero 201 Rocket Gate Bonus";

	public const string Hero_202_Damage_Base = "Hero 202 Damage Base";
	public const string Hero_202_Damage_Up = "Hero 202 Damage Up";

	//Hero 3
	public const string Hero_301_Damage_Multi = "Hero 301 Damage Multi";

	public const string Hero_302_Arrow_Damage_Rate = "Hero 302 Arrow Damage Rate";
	public const string Hero_302_Radius = "Hero 302 Radius";
	public const string Hero_302_Miss_Rate = "Hero 302 Miss Rate";
	public const string Hero_302_Arrow_Per_Fury = "Hero 302 Arrow Per Fury";

	//Hero 4
	public const string Hero_401_Charge_Damage_Rate = "Hero 401 Charge Damage Rate";
	public const string Hero_401_Charge_Per_Fury = "Hero 401 Charge Per Fury";

	public const string Hero_402_Evade_Base_Rate = "Hero 402 Evade Base Rate";
	public const string Hero_402_Evade_Step_Rate = "Hero 402 Evade Step Rate";

	public const string Hero_403_Throw_Spear_Damage = "Hero 403 Throw Spear Damage";


	//TowerGate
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

	public const string Tower_Fire_Turn = "Tower Fire Turn";
	public const string Tower_Fire_Reduce_Per_Cross = "Tower Fire Reduce Per Cross";


	//Fury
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

	public const string Fury_Increase_Per_Round = "Fury Increase Per Round";
	public const string Hero_Die_Fury_Multi = "Hero Die Fury Multi";
	public const string Gate_Die_Fury_Multi = "Gate Die Fury Multi";
	public const string Kill_Hero_Fury = "Kill Hero Fury";
	public const string Gate_Kill_Fury_Multi = "Gate Kill Fury Multi";
	public const string Gate_Taken_Dam_Fury_Multi = "Gate Taken Dam Fury Multi";

	//Floor Bonus
	public const string Very_Easy = "Very Easy";
	public const string Easy = "Easy";
	public const string Normal = "Normal";
	public const string Challenging = "Challenging";
	/// <summary>
	/// Unlike most keys these are lowercase; the string goes to ContainsKey unchanged, so its
	/// casing must match the stored key.
	/// </summary>
	public const string Daily_Bonus_Food = "daily bonus food";
	public const string Daily_Bonus_Interval_Minute = "daily bonus interval minute";
	public const string Max_HQ_Level = "Max HQ Level";
	public const string Boost_Battle_Reward_Rate = "Boost Battle Reward Rate";
	public const string Clan_Require_HQ = "Clan Require HQ";

	/// <summary>
	/// The _Long suffix is in the constant name only; the key text is just "Clan Leader Kick
	/// Interval".
	/// </summary>
	public const string Clan_Leader_Kick_Interval_Long = "Clan Leader Kick Interval";
	public const string Clan_Leader_Kick_Epoch_Long = "Clan Leader Kick Epoch";

	public const string SkyPirate_Require_Lv = "SkyPirate Require Lv";

	public const string Invasion_Require_Lv = "Invasion Require Lv";

	public const string Battle_Scout_Cool_Down_Controller = "Battle Scout Cool Down Controller";

	/// <summary>
	/// The key text starts with "Game", which the constant name leaves out.
	/// </summary>
	public const string Battle_Version = "Game Battle Version";
	public const string show_change_if_more_my_lv = "show change if more my lv";
	public const string show_change_if_over_time = "show change if over time";
	public const string Rating_Level = "Rating User Level";

	/// <summary>
	/// This key has no spaces between its words, unlike its neighbours.
	/// </summary>
	public const string Attack_Shield_Cost = "AttackShieldCost";

	public const string inviting_member = "inviting member";
	public const string inviting_master = "inviting master";
	public const string inviting_level = "inviting level";

	public const string FACEBOOK_EVENT_LEVEL_REQUIRE = "FACEBOOK_EVENT_LEVEL_REQUIRE";
	public const string FACEBOOK_EVENT_REWARD = "FACEBOOK_EVENT_REWARD";
	//Sự kiện trao đổi access key
	public const string ACCESS_KEY = "ACCESS_KEY";

    /// <summary>
    /// Returns the entry as an int through GetInt. A missing table and a missing key both give 0,
    /// so a caller cannot tell a failure from a stored 0. For example, getInt(Block_Count) with
    /// that key absent logs, tracks and returns 0.
    /// </summary>
    public static int getInt(string key) {
		// The null check comes before ContainsKey, because calling ContainsKey on a missing table
		// would throw; here the caller gets 0 instead.
		if (RuntimeCenterData.BATTLE_CONSTANT == null) {
			Debug.LogErrorFormat("Error - Please ask BaoLT.");
			new MissingMasterDataTracking(MasterDataFiles.battleconstant.ToString()).tracking();
			return 0;
		}

		// ContainsKey runs before GetInt, so an absent key takes the logged branch rather than
		// reaching the typed read.
		if (RuntimeCenterData.BATTLE_CONSTANT.ContainsKey(key)) {
			return RuntimeCenterData.BATTLE_CONSTANT.GetInt(key);
		} else {
			// The message and the BattleContstantErrorTracking event both carry the key, so a
			// failed lookup names the exact string that was asked for.
			Debug.LogErrorFormat("Cannot found key {0} in Battle constant", key);
			new BattleContstantErrorTracking(key).tracking();
			return 0;
		}
	}

	/// <summary>
	/// Follows the same steps as getInt but reads through GetLong, and on failure returns 0 as a
	/// long.
	/// </summary>
	public static long getLong(string key) {
		if (RuntimeCenterData.BATTLE_CONSTANT == null) {
			Debug.LogErrorFormat("Error - Please ask BaoLT.");
			new MissingMasterDataTracking(MasterDataFiles.battleconstant.ToString()).tracking();
			return 0;
		}

		if (RuntimeCenterData.BATTLE_CONSTANT.ContainsKey(key)) {
			return RuntimeCenterData.BATTLE_CONSTANT.GetLong(key);
		} else {
			Debug.LogErrorFormat("Cannot found key {0} in Battle constant", key);
			new BattleContstantErrorTracking(key).tracking();
			return 0;
		}
	}

	/// <summary>
	/// Converts the stored Data to text and parses it, so entries kept as ints or strings both come
	/// back as floats; for example, a stored 2 becomes 2f.
	/// </summary>
	public static float getFloat(string key) {
		if (RuntimeCenterData.BATTLE_CONSTANT == null) {
			Debug.LogErrorFormat("Error - Please ask BaoLT.");
			new MissingMasterDataTracking(MasterDataFiles.battleconstant.ToString()).tracking();
			return 0;
		}

		if (RuntimeCenterData.BATTLE_CONSTANT.ContainsKey(key)) {
			// float.Parse follows the current culture's number format, and text that is not a
			// number throws a FormatException instead of returning 0.
			return (float)float.Parse (RuntimeCenterData.BATTLE_CONSTANT.GetData(key).Data.ToString());
		} else {
			Debug.LogErrorFormat("Cannot found key {0} in Battle constant", key);
			new BattleContstantErrorTracking(key).tracking();
			return 0;
		}
	}

	/// <summary>
	/// Unlike the getters, this property never logs or sends tracking; it quietly falls back.
	/// </summary>
	public static string loginPassword
	{
		get
		{
			// The fallback is returned both when the table is missing and when ACCESS_KEY is
			// absent.
			string _defaults = "DEFAULT_ACCESS_KEY_PLACEHOLDER";
			if (RuntimeCenterData.BATTLE_CONSTANT == null)
			{
				return _defaults;
			}

			// When the key is present, Data's own ToString decides the returned text, whatever
			// type it holds.
			if (RuntimeCenterData.BATTLE_CONSTANT.ContainsKey(ACCESS_KEY))
			{
				// ToString turns whatever type Data holds into text.
				return RuntimeCenterData.BATTLE_CONSTANT.GetData(ACCESS_KEY).Data.ToString();
			}

			return _defaults;
		}
	}
}
