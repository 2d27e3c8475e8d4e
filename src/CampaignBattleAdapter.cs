/*
 * Runs one attack on a land through the server. initCommonData reads the land record,
 * checkSendStartBattle gates the start on remaining turns and on the land's attack flag,
 * sendStartBattle asks the server, and OnExtension runs the held StartBattleAction once the server
 * agrees. When the fight ends, campaignEndBattle rewrites the stored enemy JSON to what is left of
 * the enemy side, and sendEndBattle posts it. Two SmartFox listeners are added in the constructor
 * and removed along the way. prefix builds the name of the room variable that marks a land under
 * attack.
 */
using System;
using System.Collections.Generic;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using UnityEngine;
using Sfs2X.Entities.Variables;

public class CampaignBattleAdapter : MyBattleAdapter
{
	protected long fightingEnd;
	protected int campaignLandId;

	protected ISFSObject landData;

	protected string prefix;

	protected int gateHP = 1000000000;

	/// <summary>
	/// Both listeners are live from here on; onPlayerBack removes both, sendEndBattle removes the
	/// extension one, and a successful start removes the room-variable one.
	/// </summary>
	public CampaignBattleAdapter(ISFSObject battleData) : base(battleData)
	{
		prefix = "land";
		SmartFoxConnection.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);
		SmartFoxConnection.AddEventListener(SFSEvent.ROOM_VARIABLES_UPDATE, OnRoomVariableUpdate);
	}

	/// <summary>
	/// Must run before the start and end methods, which use landData, fightingEnd and
	/// campaignLandId; without hpGate, gateHP keeps its field default.
	/// </summary>
	public override void initCommonData()
	{
		base.initCommonData();
		if (battleData.ContainsKey("land_data"))
		{
			this.landData = battleData.GetSFSObject("land_data");
		}
		else 
		{
			logMissingData("this.landData");
		}
		if (battleData.ContainsKey("hpGate"))
		{
			gateHP = battleData.GetInt("hpGate");
		}
		fightingEnd = landData.GetLong("fighting_end");
		campaignLandId = landData.GetInt("land_id");
	}

	public override int getGateHP()
	{
		return gateHP;
	}

	/// <summary>
	/// Returns the HP, cut to int, of the first unit with this id, or 0 when none matches.
	/// </summary>
	private int getRemainGateHP(int unitId, List<UnitV2> unitList) {
		for (int i=0; i<unitList.Count; i++) {
			if (unitList[i].unitId == unitId) {
				return (int)unitList[i].getHP();
			}
		}
		return 0;
	}
	
	public override void onPlayerBack()
	{
		SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);
		SmartFoxConnection.RemoveEventListener(SFSEvent.ROOM_VARIABLES_UPDATE, OnRoomVariableUpdate);
	}

	/// <summary>
	/// Ends the battle with the current unit lists from BattleTurnController; the side passed here
	/// is not read when the enemy record is built.
	/// </summary>
	public override void onPlayerRetreat()
	{
		List<UnitV2> leftUnit = BattleTurnController.getIns().leftUnits;
		List<UnitV2> rightUnit = BattleTurnController.getIns().rightUnits;
		sendEndBattle(leftUnit, rightUnit, UnitSide.Left); 
	}

	public override void clientEndBattle(List<UnitV2> leftUnit, List<UnitV2> rightUnit, UnitSide winSide)
	{
		if (winSide == this.playerSide) {
			PreferenceManager.saveLandIdWin(landId);
		} else {
			PreferenceManager.saveLandIdWin (0);
		}
	}

	public override void addSpellAction (int spellId, Vector3 pos)
	{
		this.userActions.addAction (spellId, pos);
	}

	/// <summary>
	/// With zero or fewer turns left, a notice is shown and false is returned; otherwise the land's
	/// attack flag decides.
	/// </summary>
	public override bool checkSendStartBattle()
	{
		int userTurn = UserController.getUserMemberTurn(SmartFoxConnection.getMe());
		if (userTurn <= 0)
		{
			new OutOfCampaignAttackNotifycationAdapter(playerNickName).show();
			return false;
		}
		if (checkLandIsAttacking())
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Reads the room variable prefix_landId_attacking, for example land_15_attacking. Returns true
	/// only when the variable exists and its u tag differs from the player's, after showing the n
	/// name; a flag set by the player itself returns false.
	/// </summary>
	protected virtual bool checkLandIsAttacking()
	{
		string attackingBy = prefix + "_" + landId + "_attacking";
		if (ClanManager.instance.clanRoom.GetVariable(attackingBy) != null)
		{
			ISFSObject attackingInfo = RoomVariableUtils.getSFSObject(ClanManager.instance.clanRoom, attackingBy, null);
			string nickName= attackingInfo.GetUtfString("n");
			string tag= attackingInfo.GetUtfString("u");
			if (!tag.Equals(SmartFoxConnection.playerTag))
			{
				new LandIsAttackedNotifycationAdapter(nickName).show();
				// The battle scene closes after 2 seconds so the notice can be read first. The
				// adapter stops listening first, as when the scout timer closes it.
				onPlayerBack();
				BattleTurnController.getIns().closeBattleSceneAfter(2f);
				return true;
			}
			return false;
		}
		return false;
	}

	/// <summary>
	/// The action stays pending until OnExtension gets a camp_start_battle reply without errorCode.
	/// </summary>
	public override void sendStartBattle(StartBattleAction startBattleAction)
	{
		this.startBattleAction = startBattleAction;
		ISFSObject reqObj = SFSObject.NewInstance();
		reqObj.PutInt("land_id", campaignLandId);
		reqObj.PutLong("fighting_end", fightingEnd);
		SmartFoxConnection.send("camp_start_battle", reqObj, null);
	}

	/// <summary>
	/// Ignores other commands. On errorCode the matching notice is shown, with none for unknown
	/// codes, and the pending action is dropped. On success the reply's rune data replaces
	/// RuntimeCenterData.myruneData, the action runs once, and attack-flag updates are no longer
	/// watched.
	/// </summary>
	protected virtual void OnExtension(BaseEvent e)
	{
		string cmd = (string)e.Params["cmd"];
		ISFSObject param = (ISFSObject)e.Params["params"];
		if (param == null)
		{
			param = SFSObject.NewInstance();
		}
		if (cmd.Equals("camp_start_battle"))
		{
			if (param.ContainsKey("errorCode"))
			{
				int code = param.GetInt("errorCode");
				if (code == (int) errorCode.ATTACKING)
				{
					checkLandIsAttacking();
				}
				else if (code == (int) errorCode.MISSING_CLAN_TAG)
				{
					new LeaveOutRoomClanNotifycationAdapter().show();
				}
				else if (code == (int) errorCode.OUT_OF_CAMPAIGN_ATK_TICKET)
				{
					new OutOfCampaignAttackNotifycationAdapter(SmartFoxConnection.nickname).show();
				} 
				else if (code == (int) errorCode.ERROR_OVER_TIME)
				{
					new OvertimeStartBattleNotificationAdapter(SmartFoxConnection.nickname).show();
				} 
				startBattleAction = null;
			}
			else 
			{
				if (param.ContainsKey(GameDefine.Rune.R_SFS_OBJECT))
				{
					RuntimeCenterData.myruneData = param.GetSFSObject(GameDefine.Rune.R_SFS_OBJECT);
				}
				if (startBattleAction != null)
				{
					startBattleAction.doAction();
					startBattleAction = null;
				}
				SmartFoxConnection.RemoveEventListener(SFSEvent.ROOM_VARIABLES_UPDATE, OnRoomVariableUpdate);
			}
		}
	}

	/// <summary>
	/// The extension listener goes first so later replies are ignored; with no clan tag only a
	/// notice is shown and nothing is sent.
	/// </summary>
	public override void sendEndBattle(List<UnitV2> leftUnit, List<UnitV2> rightUnit, UnitSide winSide)
	{
		SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);

		if (string.IsNullOrEmpty(UserController.getUserClanTag(SmartFoxConnection.getMe())))
		{
			new KickMemberInCampaignBattleNotifycationAdapter().show();
			return;
		}
		ISFSObject reqObj = campaignEndBattle(leftUnit, rightUnit, winSide);
		GlobalService.campaignEndBattle(reqObj.ToJson(), landId);
	}

	/// <summary>
	/// Rebuilds the stored enemy JSON from land_data to match what remains in the enemy list, the
	/// side opposite playerSide; winSide is not read.
	/// </summary>
	protected ISFSObject campaignEndBattle(List<UnitV2> leftUnit, List<UnitV2> rightUnit, UnitSide winSide)
	{
		List<UnitV2> enemyUnit = playerSide == UnitSide.Left ? rightUnit : leftUnit;
		string enemyJson = this.landData.GetUtfString("enemy");
		ISFSObject returnEnemyData = SFSObject.NewFromJsonData(enemyJson);
		ISFSObject unitData;
		if (returnEnemyData.IsNull("unit"))
		{
			unitData = SFSObject.NewInstance();
		}
		else 
		{
			unitData = returnEnemyData.GetSFSObject("unit");
		}
		// The key array is taken before the loop, so removing entries does not change which ids
		// are visited.
		string[] unitKeys = unitData.GetKeys();
		for (int i = 0; i < unitKeys.Length; i++)
		{
			int unitId = int.Parse(unitKeys[i]);
			// Units are counted by their exact id, so two ids of the same army type keep their own
			// counts.
			int qtt = enemyUnit.FindAll(u => u.unitId == unitId && !u.isHero()).Count;
			if (qtt == 0)
			{
				unitData.RemoveElement(unitKeys[i]);
			}
			else
			{
				// Example: with 3 live non-hero units of this id, the entry becomes 3
				// whatever the stored count was.
				unitData.PutInt(unitId.ToString(), qtt);
			}
		}
		// Heroes are matched by army type, not id: an entry stays, with its value unchanged, while
		// any hero of that army type is in the enemy list.
		if (returnEnemyData.ContainsKey("hero"))
		{
			ISFSObject heroData = returnEnemyData.GetSFSObject("hero");
			if (heroData != null)
			{
				string[] heroKeys = heroData.GetKeys();
				for (int k = 0; k < heroKeys.Length; k++)
				{
					int heroId = int.Parse(heroKeys[k]);
					int armyTypeInt2 = UnitManager.getArmyType(heroId);
					int qtt2 = countQuantity(armyTypeInt2, enemyUnit, isHero: true);
					if (qtt2 == 0)
					{
						heroData.RemoveElement(heroKeys[k]);
					}
				}
			}
		}
		// Hero and unit sections that are missing, null or empty are dropped, which the building
		// check below relies on.
		if (!returnEnemyData.ContainsKey("hero") || returnEnemyData.IsNull("hero") || returnEnemyData.GetSFSObject("hero").GetKeys().Length <= 0)
		{
			returnEnemyData.RemoveElement("hero");
		}
		if (!returnEnemyData.ContainsKey("unit") || returnEnemyData.IsNull("unit") || returnEnemyData.GetSFSObject("unit").GetKeys().Length <= 0)
		{
			returnEnemyData.RemoveElement("unit");
		}
		if (returnEnemyData.ContainsKey("building"))
		{
			ISFSObject buildingData = returnEnemyData.GetSFSObject("building");
			if (buildingData != null)
			{
				int remainHP = 0;
				string[] buildingKeys = buildingData.GetKeys();
				for (int j = 0; j < buildingKeys.Length; j++)
				{
					int unitId2 = int.Parse(buildingKeys[j]);
					// Only ids strictly between 5000 and 6000 are rewritten to the remaining HP of
					// the unit with that id, or removed at 0; other building entries pass through
					// unchanged.
					if (unitId2 > 5000 && unitId2 < 6000)
					{
						int gateRemainHP = getRemainGateHP(unitId2, enemyUnit);
						remainHP = Math.Max(remainHP, gateRemainHP);
						if (gateRemainHP == 0)
						{
							buildingData.RemoveElement(buildingKeys[j]);
						}
						else
						{
							buildingData.PutInt(unitId2.ToString(), gateRemainHP);
						}
					}
				}
				// remainHP holds the highest HP left on any gate checked, so this test sees any
				// standing gate.
				if (!returnEnemyData.ContainsKey("unit") && !returnEnemyData.ContainsKey("hero") && remainHP == 0)
				{
					returnEnemyData.RemoveElement("building");
				}
			}
			else 
			{
				returnEnemyData.RemoveElement("building");
			}
		}
		return returnEnemyData;
	}

	/// <summary>
	/// Runs only with a NormalRandomAdapter, whose state is cast and stored. enemy is removed from
	/// land_data before battleData becomes JSON. The replay adds player tag, name, random data,
	/// user actions, runes when present and player_side (true for Left), and is saved under the
	/// clan tag, campaign id and campaign end time.
	/// </summary>
	public override void saveReplay(UnitSide winSide)
	{
		if (this.randomAdapter is NormalRandomAdapter)
		{
			ISFSObject landData = this.battleData.GetSFSObject("land_data");
			landData.RemoveElement("enemy");
			string fightJson = this.battleData.ToJson();
			ISFSObject returnData = SFSObject.NewFromJsonData(fightJson);
			returnData.PutUtfString("p_tag", SmartFoxConnection.playerTag);
			returnData.PutUtfString("u", SmartFoxConnection.nickname);
			returnData.PutSFSObject("random_data", ((NormalRandomAdapter)this.randomAdapter).toSFSObject());
			returnData.PutSFSArray("user_action_data", ((BattleUserAction)this.userActions).toSFSArray());
			if (leftRunes != null) {
				returnData.PutSFSObject ("m_runes", leftRunes);
			}
			if (rightRunes != null) {
				returnData.PutSFSObject ("o_runes", rightRunes);
			}
			returnData.PutBool ("player_side", playerSide == UnitSide.Left ? true : false);

			CampaignReplayController.instance.saveBattleReplay(ClanManager.instance.getClanTag(), ClanCampaignManager.instance.campaignId, ClanCampaignManager.instance.campEndTime, returnData.ToJson());
		}
	}
		
	/// <summary>
	/// Counts units whose army type and hero flag both match.
	/// </summary>
	private int countQuantity(int armyType, List<UnitV2> unitList, bool isHero)
	{
		int ret = 0;
		for (int i = 0; i < unitList.Count; i++)
		{
			if ((int)unitList[i].armyType == armyType && unitList[i].isHero() == isHero)
			{
				ret++;
			}
		}
		return ret;
	}

	/// <summary>
	/// Acts only on rooms in the clan group and on this land's flag, stopping at the first match; a
	/// flag from another player also drops the pending start action.
	/// </summary>
	protected void OnRoomVariableUpdate(BaseEvent e)
	{
		Room room = e.Params["room"] as Room;
		List<string> changedVars = e.Params["changedVars"] as List<string>;
		if (Equals("clan", room.GroupId))
		{
			string varName = string.Empty;
			for (int j = 0; j < changedVars.Count; j++)
			{
				varName = changedVars[j].ToString();
				if (varName.Equals(prefix + "_" + landId + "_attacking"))
				{
					if (checkLandIsAttacking())
					{
						SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);
						SmartFoxConnection.RemoveEventListener(SFSEvent.ROOM_VARIABLES_UPDATE, OnRoomVariableUpdate);
						startBattleAction = null;
					}
					break;
				}
			}
		}
	}

	/// <summary>
	/// Codes count up from 1: ATTACKING is 2, MISSING_CLAN_TAG 3 and ERROR_OVER_TIME 4.
	/// </summary>
	protected enum errorCode
	{
		OUT_OF_CAMPAIGN_ATK_TICKET = 1,
		ATTACKING,
		MISSING_CLAN_TAG,
		ERROR_OVER_TIME,
	}

}
