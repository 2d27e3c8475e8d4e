/*
 * Fills the local player's battle data from client-side managers: unit counts split by army type,
 * heroes split by class, runes picked by side, gate and tower levels, warship data and battle
 * cost. It also feeds casualties back: updateCasualty merges losses into ReinforcementController,
 * and updateCasualtyEveryTurn publishes them, grouped by army type, as a SmartFox user variable.
 * Both casualty methods act only when playerSide is Left.
 */
using System;
using Sfs2X.Entities.Data;
using Sfs2X.Entities;
using Sfs2X.Entities.Variables;
using System.Collections.Generic;
using UnityEngine;
using Sfs2X.Requests;

public class MyBattleAdapter : BaseBattleAdapter
{

	public MyBattleAdapter(ISFSObject battleData) : base(battleData)
	{
	}

	public override string playerNickName
	{
		get { return SmartFoxConnection.nickname;	}
	}

	/// <summary>
	/// Each key in myunitsData is a unit type whose value is its level; UnitManager.getID turns the
	/// pair into the id used as key in every output object. Each unit goes into playerUnits and,
	/// when its army type is one of the four, into that type's object too; other types appear only
	/// in playerUnits.
	/// </summary>
	public override void initPlayerUnitData()
	{
		playerInfantry = SFSObject.NewInstance();
		playerSupporter = SFSObject.NewInstance();
		playerSkirmisher = SFSObject.NewInstance();
		playerCavalry = SFSObject.NewInstance();
		playerUnits = SFSObject.NewInstance();
		ISFSObject myunitData = UnitManager.instance.myunitsData;
		string[] keys = myunitData.GetKeys();
		string type = string.Empty;
		int unitType = 0;
		int level = 0;
		int realUnitType = 0;
		int quantity = 0;
		ArmyType armyType = ArmyType.None;
		for (int i = 0; i < keys.Length; i++)
		{
			type = keys[i];
			unitType = int.Parse(type);
			level = myunitData.GetInt(type);
			realUnitType = UnitManager.getID(unitType, level);
			armyType = UnitManager.armyTypeOf(realUnitType);

			// On the Left side, types with no units are skipped; otherwise the count comes from
			// UnitTotal with a false flag and is kept even at zero.
			if (playerSide == UnitSide.Left) {
				//mine
				quantity = UnitManager.instance.getCurrentTotalUnitByUnitType(unitType);
				if (quantity == 0) {
					continue;
				}
			} else {
				//enemy
				quantity = UnitTotal.get(realUnitType, playerSide == UnitSide.Left);
			}
			playerUnits.PutInt(realUnitType.ToString(), quantity);
			if (armyType == ArmyType.Infantry)
			{
				playerInfantry.PutInt(realUnitType.ToString(), quantity);
			}
			else if (armyType == ArmyType.Supporter)
			{
				playerSupporter.PutInt(realUnitType.ToString(), quantity);
			}
			else if (armyType == ArmyType.Skirmisher)
			{
				playerSkirmisher.PutInt(realUnitType.ToString(), quantity);
			}
			else if (armyType == ArmyType.Cavalry)
			{
				playerCavalry.PutInt(realUnitType.ToString(), quantity);
			} else {
				//do nothing
			}
		}
	}
	
	/// <summary>
	/// playerHeroes is RuntimeCenterData.myheroesData itself. Each hero's int array is put into a
	/// class object, with class 1 infantry, 2 skirmisher, 3 supporter and 4 cavalry; other classes
	/// are skipped.
	/// </summary>
	public override void initPlayerHeroData()
	{
		playerInfantryHeroes = SFSObject.NewInstance();
		playerSupporterHeroes = SFSObject.NewInstance();
		playerSkirmisherHeroes = SFSObject.NewInstance();
		playerCavalryHeroes = SFSObject.NewInstance();
		playerHeroes = RuntimeCenterData.myheroesData;
		string[] keys = playerHeroes.GetKeys();
		string type = string.Empty;
		int heroType = 0;
		int heroClass = 0;
		int[] value = null;
		for (int i = 0; i < keys.Length; i++)
		{
			type = keys[i];
			heroType = int.Parse(type);
			heroClass = HeroManager.getHeroTypeByHero(heroType);
			value = playerHeroes.GetIntArray(type);
			if (heroClass == 1)
			{
				playerInfantryHeroes.PutIntArray(type, value);
			}
			else if (heroClass == 3)
			{
				playerSupporterHeroes.PutIntArray(type, value);
			}
			else if (heroClass == 2)
			{
				playerSkirmisherHeroes.PutIntArray(type, value);
			}
			else if (heroClass == 4)
			{
				playerCavalryHeroes.PutIntArray(type, value);
			}
			else 
			{
				// do nothing
			}
		}
	}

	/// <summary>
	/// Left takes the Attack runes from myruneData; any other side takes the Defense runes.
	/// </summary>
	public override ISFSObject initPlayerRuneData()
	{
		if (playerSide == UnitSide.Left) {
			return getValidRuneOfClass (RuneClass.Attack, RuntimeCenterData.myruneData);
		}
		return getValidRuneOfClass (RuneClass.Defense, RuntimeCenterData.myruneData);
	}

	/// <summary>
	/// Only types 5 and 6 from buildingId / 10 are kept, and keys join id and level: bi 52 at bl 3
	/// gives type 5 and gate key 5203 with value 1. Two buildings with the same id and level share
	/// one key.
	/// </summary>
	public override void initPlayerBuildingData()
	{
		ISFSObject buildingData = BuildingManager.instance.myGateTowerData;
		playerGate = SFSObject.NewInstance();
		playerTower = SFSObject.NewInstance();
		string[] keys = buildingData.GetKeys();
		string key = string.Empty;
		int buildingId = 0;
		int buildingLevel = 0;
		int type = 0;
		int value = 0;
		ISFSObject buildingValue = null;
		for (int i = 0; i < keys.Length; i++)
		{
			key = keys[i];
			buildingValue = buildingData.GetSFSObject(key);
			buildingId = buildingValue.GetInt("bi");
			buildingLevel = buildingValue.GetInt("bl");
			type = buildingId / 10;
			value = buildingId * 100 + buildingLevel;
			if (type == 5)
			{
				playerGate.PutInt(value.ToString(), 1);
			}
			else if (type == 6)
			{
				playerTower.PutInt(value.ToString(), 1);
			}
			else 
			{
				//do nothing
			}
		}
	}

	/// <summary>
	/// Falls back to a level 1 building from BuildingManager when there is no stored data or no
	/// entry for this id. Otherwise a copy is made through JSON, so raising a level of 0 or less to
	/// 1 does not touch the stored entry.
	/// </summary>
	public override ISFSObject getWarShipData(int buildingId)
	{
		if (RuntimeCenterData.myBuildingData == null)
		{
			return BuildingManager.createBuilding(buildingId, 1);
		}
		ISFSObject buildingValue = RuntimeCenterData.myBuildingData.GetSFSObject(buildingId.ToString());
		if(buildingValue == null)
		{
			return BuildingManager.createBuilding(buildingId, 1);
		}
		ISFSObject warShipData = SFSObject.NewFromJsonData(buildingValue.ToJson());
		int level = warShipData.GetInt("bl");
		if (level <= 0)
		{
			warShipData.PutInt("bl", 1);
		}
		return warShipData;
	}

	public override int getPlayerBattleCost()
	{
		return UserController.getUserCost(SmartFoxConnection.getMe(), battleCostType);
	}

	/// <summary>
	/// Entries above zero are merged into ReinforcementController's casualties, and myCasualty then
	/// holds the full merged record, not just this batch.
	/// </summary>
	public override void updateCasualty(ISFSObject myCasualty)
	{
		if(UnitSide.Left.Equals(playerSide)) {
			ISFSObject casualty = SFSObject.NewInstance();
			foreach (string key in myCasualty.GetKeys())
			{
				int val = myCasualty.GetInt(key);
				if (val > 0) {
					casualty.PutInt (key, val);
				}
			}
			ReinforcementController.instance.casualties.updateCasualties(casualty);
			this.myCasualty = ReinforcementController.instance.casualties.toSFSObject();
		}
	}


	/// <summary>
	/// Each positive casualty is filed under inf_ca, cav_ca, ski_ca or sup_ca, keyed by
	/// UnitManager.getType of its id. A group appears only after its first entry, and other army
	/// types are dropped. The whole object is sent as the user variable casualty, and only when a
	/// connection exists.
	/// </summary>
	public override void updateCasualtyEveryTurn(ISFSObject myCasualty) {
		if(UnitSide.Left.Equals(playerSide)) {
			ISFSObject allCasualty = SFSObject.NewInstance();
			ISFSObject infCasualty = SFSObject.NewInstance();
			ISFSObject supCasualty = SFSObject.NewInstance();
			ISFSObject skiCasualty = SFSObject.NewInstance();
			ISFSObject cavCasualty = SFSObject.NewInstance();

			foreach (string key in myCasualty.GetKeys())
			{
				int val = myCasualty.GetInt(key);
				if (val > 0) {
					ArmyType armytype;
					int typeInt = UnitManager.getArmyType (int.Parse (key));
					string unitType = UnitManager.getType(int.Parse(key)).ToString ();
					armytype = UnitManager.cast2ArmyTypeFromInt (typeInt);
					if (ArmyType.Infantry == armytype) {
						infCasualty.PutInt (unitType, val);
						allCasualty.PutSFSObject ("inf_ca", infCasualty);

					} else if (ArmyType.Cavalry == armytype) {
						cavCasualty.PutInt (unitType, val);
						allCasualty.PutSFSObject ("cav_ca", cavCasualty);

					} else if (ArmyType.Skirmisher == armytype) {
						skiCasualty.PutInt (unitType, val);
						allCasualty.PutSFSObject ("ski_ca", skiCasualty);

					} else if (ArmyType.Supporter == armytype) {
						supCasualty.PutInt (unitType, val);
						allCasualty.PutSFSObject ("sup_ca", supCasualty);
					}
				}
			}
				
			UserVariable paramObject = new SFSUserVariable("casualty", allCasualty);

			List<UserVariable> param = new List<UserVariable>();
			param.Add(paramObject);
			if(SmartFoxConnection.getConnection() != null) {
				SmartFoxConnection.getConnection().Send(new SetUserVariablesRequest(param.ToArray()));
			}
		}
	}


}
