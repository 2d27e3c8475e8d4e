/*
 * Runs the clan-war form of the land attack on top of CampaignBattleAdapter, reusing its
 * listeners, attack-flag check and enemy rebuild. The differences are the turn count checked, the
 * room variable prefix, the start command war_start_battle, the end call to
 * GlobalService.warEndBattle, and the replay key, which uses the opponent clan from
 * ClanWarController.
 */
using System;
using System.Collections.Generic;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;


public class ClanWarBattleAdapter : CampaignBattleAdapter
{
	/// <summary>
	/// prefix is set after the base constructor has run; that constructor does not read it, so the
	/// war flag name is in place before any check. OnExtension is virtual, so the delegate the base
	/// constructor registers, and the ones it later removes, call this class's override.
	/// </summary>
	public ClanWarBattleAdapter(ISFSObject battleData): base(battleData)
	{
		prefix = "atkland"; // room_variables: atkland_19_attacking, land_15_attacking
	}

	/// <summary>
	/// Same gate as the base class, but it counts war turns from getUserWarTurn.
	/// </summary>
	public override bool checkSendStartBattle()
	{
		int userTurn = UserController.getUserWarTurn(SmartFoxConnection.getMe());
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
	/// Same request body as the base; only the command name differs, and OnExtension below listens
	/// for that name.
	/// </summary>
	public override void sendStartBattle(StartBattleAction startBattleAction)
	{
		this.startBattleAction = startBattleAction;
		ISFSObject reqObj = SFSObject.NewInstance();
		reqObj.PutInt("land_id", campaignLandId);
		reqObj.PutLong("fighting_end", fightingEnd);
		SmartFoxConnection.send("war_start_battle", reqObj, null);
	}

	/// <summary>
	/// Matches only war_start_battle replies, so camp_start_battle answers are ignored here; error
	/// and success handling mirror the base class.
	/// </summary>
	protected override void OnExtension(BaseEvent e)
	{
		string cmd = (string)e.Params["cmd"];
		ISFSObject param = (ISFSObject)e.Params["params"];
		if (param == null)
		{
			param = SFSObject.NewInstance();
		}
		if (cmd.Equals("war_start_battle"))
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
	/// Posts the rebuilt enemy record to warEndBattle; without a clan tag only the notice is shown.
	/// </summary>
	public override void sendEndBattle(List<UnitV2> leftUnit, List<UnitV2> rightUnit, UnitSide winSide)
	{
		SmartFoxConnection.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtension);
		if (string.IsNullOrEmpty(UserController.getUserClanTag(SmartFoxConnection.getMe())))
		{
			new KickMemberInCampaignBattleNotifycationAdapter().show();
		}
		else
		{
			ISFSObject reqObj = campaignEndBattle(leftUnit, rightUnit, winSide);
			GlobalService.warEndBattle(reqObj.ToJson(), landId);
		}
	}

	/// <summary>
	/// Same replay payload as the base, but it is filed under the opponent clan tag, that clan's
	/// war id and defEndTime.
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


			CampaignReplayController.instance.saveBattleReplay(ClanWarController.instance.oponentClanTag, ClanWarController.instance.oponent_clanwar_id, ClanWarController.instance.defEndTime, returnData.ToJson());
		}
	}
}
